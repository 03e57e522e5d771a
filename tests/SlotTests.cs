/*
 * Exercises SampleScene, the slot machine, by sending key, mouse, call and set commands through 起動
 * and letting frames run, then reads the show output and 本体's state. It covers first load,
 * betting, spinning and payout, taking and saving wins, the trial limit, level-ups and image
 * modes, the menu, auto modes, the gallery, fake credit and sound. Spins that must land somewhere
 * are forced with 強制回転, which overrides the stop positions. Free spins are checked against each
 * reel's own strip instead.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The jobs of SampleScene, each through the start program's commands and frames.</summary>
public class SlotTests
{
    [Fact]
    public void 初回読込は体験版説明とクレジット50とベットランプだけとlevelの絵()
    {
        // 準備 runs before start-up, so level 5 is already set when the panel first draws.
        開始(準備: () => 本体.player.level = 5);
        Assert.Equal("体験版説明: [体験版説明]", 行("体験版説明"));
        Assert.Equal("クレジット: \"50\"", 行("クレジット"));
        // At first only the second button, the bet, is lit.
        Assert.Equal(new[] { false, true, false, false, false, false }, 点灯(S.キャビネットボタンS));
        Assert.Equal("表示パネル: [リザCG 5]", 行("表示パネル"));
    }

    [Fact]
    public void ベットは最大数までクレジットから引き2キーで戻す()
    {
        開始();
        // Three bets of 1, with the direct call counting the same as the key, leave credit at 50 −
        // 3 = 47.
        Do("key Alpha1", "call 本体.ベット選択", "key Alpha1", "key Alpha1");
        Assert.Equal("BET: \"03\"", 行("BET"));
        Assert.Equal("クレジット: \"47\"", 行("クレジット"));
        // Alpha2 returns one bet to credit.
        Do("key Alpha2");
        Assert.Equal("BET: \"02\"", 行("BET"));
        Assert.Equal("クレジット: \"48\"", 行("クレジット"));
        本体.player.maney = 0;
        // With no credit, a further bet is refused and BET stays at 02.
        Do("key Alpha1");
        Assert.Equal("BET: \"02\"", 行("BET"));
    }

    /// <summary>
    /// All three ways of starting a spin must behave the same.
    /// </summary>
    [Theory]
    [InlineData("key Space")]
    [InlineData("call 本体.スタート選択")]
    [InlineData("mouse 0 本体.画面クリックスタートボタン")]
    public void 回転はグッドラックから止まって表の通りに払う(string スタート)
    {
        開始();
        Do("key Alpha1", "key Alpha1", スタート, "wait 1");
        Assert.NotNull(行("GOOD LUCK"));
        // Waits for the reels to stop and for the result to be settled, whether win or loss.
        Assert.True(待つ(() => !S.回転中か() && (S.払戻金ありフラグ || S.画面UIS.ゲームオーバーオブ.activeSelf)));
        Assert.Null(行("GOOD LUCK"));
        // Each reel's result is the symbol at the strip position where it stopped.
        Assert.All(S.リールS, r => Assert.Equal(r.リール配置[r.現在リール番号は何番か()], r.出目結果));
        if (S.払戻金ありフラグ)
        {
            Assert.Equal("WIN枚数: \"" + S.払戻金一時 + "\"", 行("WIN枚数"));
            Assert.NotNull(行("T/D"));
            Do("key T");
            // T counts the win into credit, and the test waits for the count to finish before
            // spinning again.
            Assert.True(待つ(() => !S.回転払い戻し動作中フラグ, 200));
        }
        // No bet on screen: the last bet is placed again from the credit.
        int 前 = 本体.player.maney;
        強制回転(当たり);
        // The forced win at bet 2 pays 132 × 2 = 264, and credit first drops by the 2 bet again.
        Assert.Equal(前 - 2, 本体.player.maney);
        Assert.Equal("WIN枚数: \"264\"", 行("WIN枚数"));
        // 横線1 is the pay line drawn for the win.
        Assert.NotNull(行("横線1"));
    }

    [Fact]
    public void クレジット0で終わった回転は50に戻す()
    {
        開始();
        // Credit 1 goes on the bet, so a losing spin ends at 0 and credit is reset to 50.
        本体.player.maney = 1;
        Do("key Alpha1");
        強制回転(ハズレ);
        Assert.Equal("GAME OVER: [GAME OVER]", 行("GAME OVER"));
        Assert.Equal("クレジット: \"50\"", 行("クレジット"));
    }

    [Fact]
    public void Tは勝ちを数え上げてスペースで合計に飛びセーブする()
    {
        開始();
        Do("key Alpha1");
        強制回転(当たり);
        // After a win, the third and fourth buttons, T and D, are lit.
        Assert.Equal(new[] { false, false, true, true, false, false }, 点灯(S.キャビネットボタンS));
        Do("key T", "wait 1");
        // One second into the count, credit has begun rising from 49 but has not yet reached 181.
        Assert.InRange(本体.player.maney, 50, 49 + 131);
        // Space jumps to the total, 49 + 132 = 181, and saves it.
        Do("key Space", "wait 0.5");
        Assert.Equal("クレジット: \"181\"", 行("クレジット"));
        Assert.Null(行("WIN"));
        Assert.Contains("\"maney\":181", File.ReadAllText(セーブ));
    }

    [Fact]
    public void 体験版は規制回数の後に終了画面を出し回らない()
    {
        開始();
        // One short of the limit of 100: this spin reaches it, and the next Space shows the end
        // screen instead of spinning.
        本体.体験版用カウンター = 99;
        Do("key Alpha1");
        強制回転(ハズレ);
        Do("key Space");
        Assert.Equal("体験版終了: [体験版終了]", 行("体験版終了"));
        Assert.False(S.回転払い戻し動作中フラグ);
        Assert.Equal(100, 本体.体験版用カウンター);
        // Esc opens the menu, which shows 0 spins left.
        Do("key Escape");
        Assert.Equal("体験残り回数: \"残り 0 回転\"", 行("体験残り回数"));
    }

    [Fact]
    public void 回転ごとにクレジットの閾値までレベルが一つ上がりレトロとHDを切り替える()
    {
        開始();
        本体.player.maney = 250;
        // The level rises as soon as Space starts the spin, before the reels stop, and only one
        // step at a time.
        Do("key Alpha1", "wait 0.1", "set 本体.強制リール配置番号 " + string.Join(",", ハズレ), "key Space");
        Assert.Equal(1, 本体.player.level);
        Assert.Equal("レベルアップ", S.効果音.オーディオ.最後の音.name);
        Do("wait 2.2", "call 本体.強制出目停止", "wait 4");
        強制回転(ハズレ);
        強制回転(ハズレ);
        Assert.Equal(2, 本体.player.level);
        Do("call CG表示システム.画像変更ハイビジョンレトロ 1");
        Assert.Equal("表示パネル: [リザHDCG 2]", 行("表示パネル"));
        Do("call CG表示システム.画像変更ハイビジョンレトロ 0");
        Assert.Equal("表示パネル: [リザCG 2]", 行("表示パネル"));
    }

    [Fact]
    public void メニューはEscと右クリックで開閉し矢印と音量が設定に従う()
    {
        開始();
        // Set directly before the menu opens; the arrows then mark mode 1 as HI and auto mode 2 as
        // AUTO_BIG.
        本体.player.mode = 1;
        本体.player.AutoMode = 2;
        Do("key Escape");
        string 画面 = 起動.実行("show");
        Assert.Contains("HI矢印", 画面);
        Assert.Contains("AUTO_BIG矢印", 画面);
        Assert.Contains("BUTT_USE矢印", 画面);
        Assert.DoesNotContain("ori矢印", 画面);
        Assert.DoesNotContain("AUTO_NO矢印", 画面);
        // The sliders write their values back into the player's settings.
        Do("set メニュー.スライダーボリューム.value -20", "set メニュー.スライダーボリュームBGM.value -10");
        Assert.Equal(-20, 本体.player.volume);
        Assert.Equal(-10, 本体.player.BGM_volume);
        Assert.Equal("メニュー: ミキサー SE -20 BGM -10", 行("メニュー"));
        // A right click closes the menu.
        Do("mouse 1");
        Assert.Null(行("メニュー画面"));
    }

    [Fact]
    public void 自動モードは自分で回り0で止まりボタンを取り消す()
    {
        開始();
        Do("key Alpha1", "call 本体.自動モードボタン 2");
        // In auto mode 2 the game spins by itself, and spins are counted by the trial counter.
        Assert.True(待つ(() => 本体.体験版用カウンター >= 3, 300));
        // The 10-second wait lets any running spin finish, then 20 more seconds must pass with no
        // new spin.
        Do("call 本体.自動モードボタン 0", "wait 10");
        int 回数 = 本体.体験版用カウンター;
        Do("wait 20");
        Assert.Equal(回数, 本体.体験版用カウンター);
        Assert.False(S.自動オブ.activeSelf);
        // Stopping auto mode also clears every on-screen button flag.
        Assert.False(S.スタートボタン || S.Tボタン || S.Dボタン);
        // Cabinet mode 1 hides the start button, and mode 0 brings it back.
        Do("call 本体.キャビネットボタン 1");
        Assert.Null(行("スタートボタン"));
        Do("call 本体.キャビネットボタン 0");
        Assert.NotNull(行("スタートボタン"));
    }

    [Fact]
    public void 自動モード1は当たりで止まり取らない()
    {
        開始();
        Do("key Alpha1", "call 本体.自動モードボタン 1");
        // Auto mode 1 runs until a win and then leaves it untaken, so credit stays the same.
        Assert.True(待つ(() => S.払戻金ありフラグ, 600));
        int 前 = 本体.player.maney;
        Do("wait 10");
        Assert.Equal(前, 本体.player.maney);
    }

    [Fact]
    public void ギャラリーはレベルで開きナシュはスクロールを抜きビューアはEscで閉じる()
    {
        開始();
        // Level 3 opens リザ thumbnails up to 3, while 4 and the bonus button stay locked.
        本体.player.level = 3;
        本体.player.levelhime = 3;
        Do("call メニュー.CGモード起動 true");
        Assert.Equal("サムネ 3: [リザCG 3]", 行("サムネ 3"));
        Assert.Equal("サムネ 4: [モンスター絵] 押せない", 行("サムネ 4"));
        Assert.Equal("おまけボタン: [おまけボタン] 押せない", 行("おまけボタン"));
        // On the Nash page with levelhime 3, thumbnail 2 is shown, 3 is locked and 4 is
        // transparent.
        Do("call CGモード.ナシュサムネ画像表示ページ 0");
        Assert.Equal("サムネ 2: [ナシュルCG 2]", 行("サムネ 2"));
        Assert.Equal("サムネ 3: [モンスター絵] 押せない", 行("サムネ 3"));
        Assert.EndsWith("透明 押せない", 行("サムネ 4"));
        // Opens thumbnail 2 in the viewer and switches it to HD.
        Do("call CGモード.サムネボタン押し 2", "call CGモード.ハイビジョンドット変更 true");
        Assert.Equal("CG表示画面: [ナシュルHDCG 2]", 行("CG表示画面"));
        Assert.NotNull(行("HIVISION矢印"));
        // Each Escape steps back one level: first the viewer closes, then the gallery.
        Do("key Escape");
        Assert.Null(行("CG表示画面"));
        Assert.NotNull(行("サムネ 0"));
        Do("key Escape");
        Assert.Null(行("サムネ 0"));
        // Level 31 unlocks the bonus button and its pictures.
        本体.player.level = 31;
        Do("call メニュー.CGモード起動 true", "call CGモード.おまけCG用サムネ画像表示");
        Assert.Equal("おまけボタン: [おまけボタン]", 行("おまけボタン"));
        Assert.Equal("サムネ 5: [おまけCG 5]", 行("サムネ 5"));
    }

    [Fact]
    public void 回転が終わって3秒でスタートベット画面()
    {
        開始();
        Do("key Alpha1");
        強制回転(ハズレ);
        // START/BET is hidden one second after the spin ends and shown after four.
        Do("wait 1");
        Assert.Null(行("START/BET"));
        Do("wait 3");
        Assert.NotNull(行("START/BET"));
    }

    [Fact]
    public void テストボタンは強制配置で止まり表の通りに払い点滅する()
    {
        開始();
        // The test button spins and stops at the forced positions in one go, scoring 132 at bet 1.
        Do("key Alpha1", "set 本体.強制リール配置番号 " + string.Join(",", 当たり), "set 本体.テストボタン true");
        Assert.True(待つ(() => S.払戻金ありフラグ));
        Assert.Equal(132, S.払戻金一時);
        // The asterisk marks reel 0 as part of the win.
        Assert.Equal("リール 0: モンスター*", 行("リール 0"));
        Assert.NotNull(行("横線1"));
        // The other test switches start all reels, stop them normally, and stop them by coasting.
        Do("set 本体.全回転開始ボタン true", "wait 1");
        Assert.True(S.回転中か());
        Do("set 本体.通常停止ボタン true");
        Assert.True(待つ(() => !S.回転中か(), 10));
        Do("set 本体.全回転開始ボタン true", "wait 1", "set 本体.全惰性停止ボタン true");
        Assert.True(待つ(() => !S.回転中か(), 10));
    }

    [Fact]
    public void フェイククレジットはWで開閉しQは0の時だけでチェンジで50()
    {
        開始();
        // W opens and closes the fake-credit screen, and Q does nothing while credit is above 0.
        Do("key W");
        Assert.NotNull(行("購入前画面"));
        Do("key W", "key Q");
        Assert.Null(行("購入前画面"));
        Assert.Null(行("購入後画面"));
        本体.player.maney = 0;
        Do("key Q");
        Assert.NotNull(行("購入後画面"));
        // Change sets credit to 50 and closes the screen.
        Do("call フェイククレジットモード.チェンジボタン");
        Assert.Equal("クレジット: \"50\"", 行("クレジット"));
        Assert.Null(行("購入後画面"));
    }

    [Fact]
    public void 効果音は005秒以内なら例外以外を落とし音楽はフェードで止まる()
    {
        開始();
        // Sound 1, played within 0.05 s of sound 2, is dropped, so ベット stays last; sound 7 is the
        // exception and plays.
        Do("call 音BGM.音鳴らす 2", "call 音BGM.音鳴らす 1");
        Assert.Equal("ベット", S.効果音.オーディオ.最後の音.name);
        Do("call 音BGM.音鳴らす 7");
        Assert.Equal("ビッグ", S.効果音.オーディオ.最後の音.name);
        // After 0.1 seconds, sound 1 plays again.
        Do("wait 0.1", "call 音BGM.音鳴らす 1");
        Assert.Equal("払い戻し", S.効果音.オーディオ.最後の音.name);
        // A plain stop keeps the volume at 0.5, while the fade lowers it to 0.35 in 10 seconds and
        // to 0 with the music stopped.
        Do("call 音楽.BGMストップ");
        Assert.Equal("音楽: ♪BGM 0 停止 音量 0.5", 行("音楽"));
        Do("set 音楽.テスト true", "call 音楽.BGMフェード停止", "wait 10");
        Assert.Equal("音楽: ♪BGM 0 音量 0.35", 行("音楽"));
        Do("wait 30");
        Assert.Equal("音楽: ♪BGM 0 停止 音量 0", 行("音楽"));
        // Playing again during a fade restores the volume to 0.5.
        Do("set 音楽.テスト true", "call 音楽.BGMフェード停止", "wait 5", "call 音楽.BGM再生 0", "wait 40");
        Assert.Equal("音楽: ♪BGM 0 音量 0.5", 行("音楽"));
    }
}
