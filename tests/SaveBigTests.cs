/*
 * Runs the game twice against one save file by calling 開始 again with the same path, and plays a
 * big bonus end to end by setting the bonus chance to 1. Credit, image mode, cabinet mode and
 * volume must survive the restart. The bonus must pay into credit, stay outside the trial count
 * and save again.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>Save and load across runs, and the big bonus.</summary>
public class SaveBigTests
{
    [Fact]
    public void 取った勝ちと設定は次の起動で戻る()
    {
        開始();
        Do("key Alpha1");
        強制回転(当たり);
        // The settings are changed before the win is taken, so the save written by T carries them.
        Do("call CG表示システム.画像変更ハイビジョンレトロ 1", "call 本体.キャビネットボタン 1", "set メニュー.スライダーボリューム.value -5");
        Do("key T", "wait 1", "key Space", "wait 0.5");
        string ファイル = セーブ;
        開始(ファイル);
        // 49 + 132 = 181 after the restart.
        Assert.Equal("クレジット: \"181\"", 行("クレジット"));
        Assert.Equal(1, 本体.player.mode);
        Assert.Equal(1, 本体.player.cavbotan);
        Assert.Equal(-5, 本体.player.volume);
        Assert.Null(行("スタートボタン"));
    }

    [Fact]
    public void セーブが無ければ50で50未満は50に足す()
    {
        開始();
        Assert.Equal(50, 本体.player.maney);
        // Credit 10 loads as 50, while level 4 is kept as saved.
        File.WriteAllText(セーブ, "{\"maney\":10,\"level\":4}");
        開始(セーブ);
        Assert.Equal(50, 本体.player.maney);
        Assert.Equal(4, 本体.player.level);
    }

    [Fact]
    public void ビック確率1で旗が立ち次のスタートでビッグボーナス()
    {
        開始();
        // With a chance of 1, even a losing spin raises the big flag.
        S.ビック確率 = 1;
        Do("key Alpha1");
        強制回転(ハズレ);
        Assert.True(S.ビックフラグ);
        int 回数 = 本体.体験版用カウンター;
        int 前 = 本体.player.maney;
        Do("key Space", "wait 6");
        Assert.NotNull(行("CONGRATULATIONS"));
        // Every reel sits at strip position 13, the wild used by 当たり.
        Assert.All(S.リールS, r => Assert.Equal(13, r.現在リール番号は何番か()));
        Do("key Space", "wait 9");
        Assert.Equal(13, S.リールS[4].現在リール番号は何番か());
        int ボーナス = int.Parse(S.画面UIS.ビックボーナス数.text);
        Assert.True(ボーナス >= 5);
        Assert.NotNull(行("NEXT"));
        // Deleted so that the later existence check proves the bonus itself saved.
        File.Delete(セーブ);
        Do("key Space");
        // The timeout grows with the number of bonus games: 5 seconds each plus 60.
        Assert.True(待つ(() => !S.ビックモード中, ボーナス * 5 + 60));
        // One coin goes to the spin that starts the bonus, and the displayed bonus payout is
        // added.
        Assert.Equal(前 - 1 + int.Parse(S.画面UIS.ボーナス払い戻し額表示.text), 本体.player.maney);
        // Bonus games do not count toward the trial limit.
        Assert.Equal(回数, 本体.体験版用カウンター);
        Assert.False(S.ビックフラグ);
        Assert.True(File.Exists(セーブ));
    }
}
