using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game through the start program as a new process would (the statics back at their
/// first values) and feeds it commands.
/// </summary>
static class Play
{
    public static string セーブ;

    public static void 開始(string ファイル = null, Action 準備 = null)
    {
        本体.player = new 主人公();
        本体.一回目フラグ = false;
        本体.体験版用カウンター = 0;
        本体.BET数一つ前 = 0;
        本体.WIN数スタ = 0;
        本体.リール回転結果 = new int[9];
        ダブルアップマネ.ラストセブンデーター = new int[7];
        セーブ = ファイル ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        準備?.Invoke();
        起動.開始(セーブ);
        // A big bonus comes only where a test asks for it.
        S.ビック確率 = int.MaxValue;
    }

    public static void Do(params string[] 行)
    {
        foreach (string l in 行) Assert.Null(起動.実行(l));
    }

    public static T Get<T>() => Engine.オブジェクト.Select(o => o.GetComponent<T>()).First(c => c != null);

    public static 本体 S => Get<本体>();

    /// <summary>Which of the six cabinet buttons show their lit sprite.</summary>
    public static bool[] 点灯(ボタン b) => Enumerable.Range(0, 6).Select(i => b.ボタンb[i].image.sprite == b.ボタン光[i]).ToArray();

    public static string シーン => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

    /// <summary>The line of the show output for one object, or null when it is not shown.</summary>
    public static string 行(string 名前) => 起動.実行("show").Split('\n').FirstOrDefault(l => l.StartsWith(名前 + ": "));

    public static bool 待つ(Func<bool> 条件, float 秒 = 60)
    {
        for (int i = 0; i < 秒 * 60 && !条件(); i++) Engine.フレーム();
        return 条件();
    }

    /// <summary>
    /// A paid spin whose stops are replaced, before the reels reach them, by the given strip
    /// positions; it returns once the result is scored.
    /// </summary>
    public static void 強制回転(params int[] 位置)
    {
        Do("set 本体.強制リール配置番号 " + string.Join(",", 位置), "key Space", "wait 2.2", "call 本体.強制出目停止", "wait 4");
    }

    // Strip positions: three wilds on the top row and one of each of five symbols (132 a coin), or
    // nine different symbols (nothing).
    public static readonly int[] 当たり = { 13, 13, 13, 0, 1, 2, 3, 4, 5 };
    public static readonly int[] ハズレ = { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
}
