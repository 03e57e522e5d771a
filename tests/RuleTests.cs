/*
 * Checks single rules directly on components instead of through play. These are the scoring of a
 * nine-symbol grid, the level reached from a coin count, how a card's serial number splits into
 * suit and rank, and the outcome of each Big/Small guess. It also covers the sound-effect volume
 * rule and two TextMeshPro samples. Most tests call 開始 first so the scene's components exist,
 * while the card, phone-number and dropdown tests build their own objects.
 */
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules that the jobs rest on, and the two TextMeshPro samples.</summary>
public class RuleTests
{
    /// <summary>
    /// Each row lists the nine stopped symbols as 絵柄一覧 values, then a bet and the expected pay; the
    /// second row pays 36 at bet 2, which is 18 a coin.
    /// </summary>
    [Theory]
    [InlineData("10,10,10,1,2,6,3,7,0", 1, 132)] // three wilds in a line: 100, plus each symbol with the wilds
    [InlineData("10,6,6,0,0,0,0,0,0", 2, 36)]    // a wild beside a pair: the line, and three スイカ
    [InlineData("10,10,5,0,0,0,0,0,0", 1, 10)]   // two wilds and ベル in a line
    [InlineData("1,0,0,0,10,1,0,1,0", 1, 1)]     // three チェリー and a wild make four
    [InlineData("1,0,0,0,0,1,0,1,0", 1, 0)]      // three チェリー alone pay nothing
    [InlineData("6,0,0,0,0,6,0,6,0", 1, 6)]      // three スイカ pay
    public void 払い戻しは個数とラインにワイルドを足してベットを掛ける(string 図柄, int ベット, int 払い)
    {
        開始();
        int[] 出目 = 図柄.Split(',').Select(int.Parse).ToArray();
        // Writing 出目結果 directly skips the reels, so 当たり判定 scores exactly this grid.
        for (int i = 0; i < 9; i++) S.リールS[i].出目結果 = (絵柄一覧)出目[i];
        S.BET数今 = ベット;
        S.当たり判定();
        Assert.Equal(払い, S.払戻金一時);
        Assert.Equal(払い > 0, S.払戻金ありフラグ);
        // A grid that pays nothing shows the game-over panel.
        Assert.Equal(払い == 0, S.画面UIS.ゲームオーバーオブ.activeSelf);
    }

    [Theory]
    [InlineData(250, 2)]
    [InlineData(99999, 31)]
    public void コインの閾値からレベル(int コイン, int レベル)
    {
        開始();
        Assert.Equal(レベル, Get<CG表示システム>().コイン枚数から現在レベル出力(コイン));
    }

    [Theory]
    [InlineData(0, トランプスクリプト.スート.ジョーカー, 0)]
    [InlineData(1, トランプスクリプト.スート.スペード, 1)]
    [InlineData(13, トランプスクリプト.スート.スペード, 13)]
    [InlineData(14, トランプスクリプト.スート.ハート, 1)]
    [InlineData(39, トランプスクリプト.スート.ダイヤ, 13)]
    [InlineData(52, トランプスクリプト.スート.クローバー, 13)]
    [InlineData(53, トランプスクリプト.スート.ジョーカー, 0)]
    public void カードの通し番号はスートと数字に割れる(int 番号, トランプスクリプト.スート スート, int 数字)
    {
        トランプスクリプト t = new GameObject("カード").AddComponent<トランプスクリプト>();
        t.トランプ表示絵柄 = t.gameObject.AddComponent<UnityEngine.UI.Image>();
        // One slot for each serial number from 0 to 53.
        t.トランプ画像 = new Sprite[54];
        t.カード設定番号指定(番号);
        Assert.Equal(スート, t.トランプスート);
        Assert.Equal(数字, t.トランプ数字);
    }

    [Theory]
    [InlineData(0, true, true)]   // joker wins either guess
    [InlineData(7, true, true)]   // 7 wins both
    [InlineData(8, true, false)]
    [InlineData(6, false, true)]
    public void ビッグスモールの当たり外れ(int 番号, bool ビッグ勝ち, bool スモール勝ち)
    {
        開始();
        Do("key Alpha1");
        強制回転(当たり);
        Do("key D", "wait 1");
        ダブルアップマネ m = Get<ダブルアップマネ>();
        // The first card is replaced and redrawn, so both guesses below are judged on this number.
        m.当てるカード[0] = 番号;
        m.トランプ画像描写();
        m.ビッグ選択();
        // Both guesses are judged on the same card, index 0.
        Assert.Equal(ビッグ勝ち, m.当たり外れ判定(0));
        m.スモール選択();
        Assert.Equal(スモール勝ち, m.当たり外れ判定(0));
    }

    [Fact]
    public void 効果音の音量は項目の音量が0なら全体の音量でそれ以外は掛ける()
    {
        開始();
        音BGM 音 = S.効果音;
        // With item volume 0, the overall 0.8 is used unchanged; with item 7 set to 0.5 the result
        // is 0.8 × 0.5 = 0.4.
        音.ボリューム = 0.8f;
        音.音鳴らす(1);
        Assert.Equal(0.8f, 音.オーディオ.最後の音量);
        音.効果音2[7].ボリューム = 0.5f;
        音.音鳴らす(7);
        Assert.Equal(0.4f, 音.オーディオ.最後の音量, 5);
    }

    [Fact]
    public void 電話番号は一文字ずつ書式になり数字以外は拒む()
    {
        TMP_PhoneNumberValidator v = new TMP_PhoneNumberValidator();
        string 文 = "";
        int 位置 = 0;
        // The ten digits are fed one at a time, and the caret ends after the 14th character of the
        // formatted text.
        foreach (char c in "5551234567") v.Validate(ref 文, ref 位置, c);
        Assert.Equal("(555) 123-4567", 文);
        Assert.Equal(14, 位置);
        // A letter returns char 0, which marks it as rejected.
        Assert.Equal((char)0, v.Validate(ref 文, ref 位置, 'a'));
    }

    [Fact]
    public void ドロップダウンは選んだ値か未選択のエラーを出す()
    {
        DropdownSample d = new GameObject("DropdownSample").AddComponent<DropdownSample>();
        TextMeshProUGUI 文 = d.gameObject.AddComponent<TextMeshProUGUI>();
        TMP_Dropdown a = d.gameObject.AddComponent<TMP_Dropdown>(), b = d.gameObject.AddComponent<TMP_Dropdown>();
        // The sample's fields are private, so they are set by name through reflection.
        void 入れる(string 名前, object 値) => typeof(DropdownSample).GetField(名前, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(d, 値);
        入れる("text", 文);
        入れる("dropdownWithoutPlaceholder", a);
        入れる("dropdownWithPlaceholder", b);
        a.value = 2;
        b.value = 1;
        d.OnButtonClick();
        // Shows the index selected on each dropdown, 2 and 1.
        Assert.Equal("Selected values:\n2 - 1", 文.text);
        // A value of −1 on the placeholder dropdown counts as no selection.
        b.value = -1;
        d.OnButtonClick();
        Assert.Equal("Error: Please make a selection", 文.text);
    }
}
