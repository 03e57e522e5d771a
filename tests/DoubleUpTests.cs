/*
 * Drives the double-up scene through the Play helpers. Each test starts the game fresh, bets 1,
 * forces a winning spin and presses D to switch scenes, then checks the cards drawn, the payouts,
 * the heroine level, the save file and the return to SampleScene. Guesses are chosen by reading
 * the card now in play, so a test wins or loses whatever was drawn. The static history
 * ダブルアップマネ.ラストセブンデーター is cleared by 開始 but survives scene reloads within a test, and the loss test
 * relies on that.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The double-up scene, entered from a forced win of 132 at a bet of 1.</summary>
public class DoubleUpTests
{
    /// <summary>
    /// Looked up again on each use, so after a scene reload it finds the new scene's component.
    /// </summary>
    static ダブルアップマネ M => Get<ダブルアップマネ>();

    /// <summary>
    /// Leaves the game in double-up with a win of 132 at a bet of 1 and credit 50 − 1 = 49, which
    /// is where the payout and credit checks start.
    /// </summary>
    static void 入る()
    {
        開始();
        Do("key Alpha1");
        強制回転(当たり);
        Do("key D", "wait 1");
        Assert.Equal("doubleup", シーン);
    }

    // The guess that wins on the card now played.
    static string 当てる() => M.当てるカード5枚[M.現在当てカード何枚目].トランプ数字 >= 7 ? "key B" : "key S";
    /// <summary>
    /// This mirrors the winning rule. A card above 7 loses on Small and one below 7 loses on Big,
    /// while a 7 or a joker (0) cannot lose, so callers must rule those out first.
    /// </summary>
    static string 外す() => M.当てるカード5枚[M.現在当てカード何枚目].トランプ数字 > 7 ? "key S" : "key B";

    [Fact]
    public void 入ると5枚を履歴と重ならずに引き払い戻しは倍々でビッグスモールだけ光る()
    {
        入る();
        // The five drawn cards are all distinct.
        Assert.Equal(5, M.当てるカード.Distinct().Count());
        Assert.Empty(M.当てるカード.Intersect(ダブルアップマネ.ラストセブンデーター));
        // Each stage doubles the one before: 132 × 2 = 264 for the first card, up to 264 × 2⁴ =
        // 4224 for the fifth.
        Assert.Equal(new[] { 264, 528, 1056, 2112, 4224 }, M.WINダブルアップ払い戻し額データー);
        Assert.Equal("払い戻し 0: \"264\" 点滅", 行("払い戻し 0"));
        Assert.Equal("クレジット: \"49\"", 行("クレジット"));
        Assert.Equal("ヒロイン: [ナシュルCG 0] 高さ 0", 行("ヒロイン"));
        // Of the six cabinet buttons, only the last two are lit.
        Assert.Equal(new[] { false, false, false, false, true, true }, 点灯(M.キャビネットボタンS));
    }

    [Fact]
    public void 当てると姫レベルが上がり倍のWINでDは次のカードTは入金して戻る()
    {
        入る();
        // Kept so the test can check that D records this card at the front of the history.
        int 一枚目 = M.当てるカード[0];
        Do(当てる(), "wait 1.5");
        // A correct guess raises levelhime from 0 to 1, and the heroine line shows that as ナシュルCG
        // 1.
        Assert.Equal(1, 本体.player.levelhime);
        Assert.Equal("ヒロイン: [ナシュルCG 1] 高さ 0", 行("ヒロイン"));
        Assert.Equal("WIN: \"264\"", 行("WIN"));
        Assert.NotNull(行("T/D"));
        // D moves on to the second card, whose payout of 528 now blinks.
        Do("key D");
        Assert.Equal(一枚目, ダブルアップマネ.ラストセブンデーター[0]);
        Assert.Equal("払い戻し 1: \"528\" 点滅", 行("払い戻し 1"));
        // After the second win, T takes 528 and Space skips the count, so credit becomes 49 + 528
        // = 577 and is saved at once.
        Do(当てる(), "wait 1.5", "key T", "wait 1", "key Space", "wait 0.5");
        Assert.Equal(49 + 528, 本体.player.maney);
        Assert.Contains("\"maney\":577", File.ReadAllText(セーブ));
        // Three seconds later SampleScene is loaded again with the saved credit.
        Do("wait 3");
        Assert.Equal("SampleScene", シーン);
        Assert.Equal("クレジット: \"577\"", 行("クレジット"));
        Assert.Equal("リール 0: モンスター", 行("リール 0"));
        Assert.Null(行("体験版説明"));
    }

    [Fact]
    public void 五枚目に勝つとそのまま入金して戻る()
    {
        入る();
        // Four wins, each followed by D, bring the game to the fifth card.
        for (int i = 0; i < 4; i++) Do(当てる(), "wait 1.5", "key D");
        Do(当てる(), "wait 1.5");
        // The fifth win offers no take-or-double choice, and 4224 is paid in directly.
        Assert.Null(行("T/D"));
        Do("key Space", "wait 0.5", "wait 3");
        Assert.Equal("SampleScene", シーン);
        Assert.Equal(49 + 4224, 本体.player.maney);
    }

    [Fact]
    public void 外すとLOSEでWIN0履歴に入れセーブして元のクレジットで戻り次の回は履歴を避ける()
    {
        入る();
        // A joker or a 7 wins either guess: the first card is made one that can miss.
        if (M.当てるカード5枚[0].トランプ数字 is 0 or 7)
        {
            // Card 1 is below 7, so 外す picks Big, which loses.
            M.当てるカード[0] = 1;
            // Redrawn so that the card fields read by 外す match the replaced number.
            M.トランプ画像描写();
        }
        int 一枚目 = M.当てるカード[0];
        // On a miss the win drops to 0, and the save keeps credit 49, so the 132 is lost.
        Do(外す(), "wait 0.5");
        Assert.NotNull(行("LOSE"));
        Assert.Equal("WIN: \"0\"", 行("WIN"));
        Assert.Equal(一枚目, ダブルアップマネ.ラストセブンデーター[0]);
        Assert.Contains("\"maney\":49", File.ReadAllText(セーブ));
        Do("wait 3");
        Assert.Equal("SampleScene", シーン);
        Assert.Equal("クレジット: \"49\"", 行("クレジット"));
        // Enters double-up a second time; the history kept from the loss must keep the first card
        // out of the new draw.
        Do("key Alpha1");
        強制回転(当たり);
        Do("key D", "wait 1");
        Assert.DoesNotContain(一枚目, M.当てるカード);
        Assert.Empty(M.当てるカード.Intersect(ダブルアップマネ.ラストセブンデーター));
    }

    [Fact]
    public void メニューのレトロHDと自動モードとキャビネットとデバッグの姫レベル()
    {
        入る();
        // Switching to HD images changes the heroine to ナシュルHDCG.
        Do("call CG表示ダブルアップ.画像変更ハイビジョンレトロ 1");
        Assert.Equal("ヒロイン: [ナシュルHDCG 0] 高さ 0", 行("ヒロイン"));
        // Cabinet mode 1 hides the on-screen Big button.
        Do("call ダブルアップマネ.キャビネットボタン 1");
        Assert.Null(行("ビッグボタン"));
        // Each write to the debug switch raises levelhime by one, taking it from 0 to 3.
        Do("set ダブルアップデバッグ用.テストスイッチ true", "set ダブルアップデバッグ用.テストスイッチ true", "set ダブルアップデバッグ用.テストスイッチ true");
        Assert.Equal(3, 本体.player.levelhime);
        Do("wait 3");
        // At level 3 the heroine is raised to height 55 once the wait is over.
        Assert.Equal("ヒロイン: [ナシュルHDCG 3] 高さ 55", 行("ヒロイン"));
        // Auto mode 3 plays the cards itself and returns to SampleScene; the limit of 600 seconds
        // is 36000 frames.
        Do("call ダブルアップマネ.自動モードボタン 3");
        Assert.True(待つ(() => シーン == "SampleScene", 600));
    }

    [Fact]
    public void 自動モード3は当たりからダブルアップを自分で遊ぶ()
    {
        開始();
        Do("key Alpha1", "call 本体.自動モードボタン 3");
        // Auto mode 3 spins until a win, goes into double-up on its own, plays it out and comes
        // back; the final wait shows it keeps going after the reload.
        Assert.True(待つ(() => シーン == "doubleup", 600));
        Assert.True(待つ(() => シーン == "SampleScene", 600));
        // The reloaded scene's 本体 is new: a big bonus again comes only where a test asks for it.
        S.ビック確率 = int.MaxValue;
        Assert.True(待つ(() => シーン == "doubleup", 600));
    }
}
