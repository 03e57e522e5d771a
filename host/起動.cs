/*
 * Runs the game from text commands instead of a Unity player. Main points the save file at the
 * first argument, builds SampleScene and runs one frame. It then handles each standard-input line
 * until the input ends, printing any non-null result. Each command becomes input presses, a
 * reflected method call or a reflected field or property write on the first active component of a
 * named type. A single frame follows, except for wait, which runs frames, and show, which dumps
 * the screen. Listed exception kinds come back as "? line: message" instead of ending the loop.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The start program: plays the host's part. It registers and loads the scenes, runs frames and
/// takes one command a line from standard input until the input ends.
/// </summary>
public static class 起動
{
    public static void Main(string[] args)
    {
        // Without an argument, saves go to save.json in the working directory.
        開始(args.Length > 0 ? args[0] : "save.json");
        string 行;
        while ((行 = Console.ReadLine()) != null)
        {
            string 出力 = 実行(行);
            if (出力 != null) Console.WriteLine(出力);
        }
    }

    public static void 開始(string セーブファイル)
    {
        シーン作成.セーブファイル = セーブファイル;
        シーン作成.登録();
        Engine.読み込む("SampleScene");
        // This first frame runs Start on the active components before any command arrives.
        Engine.フレーム();
    }

    /// <summary>
    /// key, mouse, call and set act in one frame; wait runs frames for that many seconds; show
    /// returns the screen as text.
    /// </summary>
    public static string 実行(string 行)
    {
        // Words split on spaces, so an argument cannot contain one. Extra words are ignored.
        string[] 語 = 行.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (語.Length == 0) return null;
        try
        {
            switch (語[0])
            {
                case "key":
                    // A press stays visible only until the end of the frame that follows, because
                    // Input.離す clears it there.
                    Input.押す(Enum.Parse<KeyCode>(語[1]));
                    break;
                case "mouse":
                    // "mouse 0 本体.X" presses button 0 and then calls 本体.X before that frame runs.
                    Input.押す(int.Parse(語[1]));
                    if (語.Length > 2) 呼出(語[2], null);
                    break;
                case "call":
                    呼出(語[1], 語.Length > 2 ? 語[2] : null);
                    break;
                case "set":
                    設定(語[1], 語[2]);
                    break;
                case "wait":
                    // "wait 0.5" gives 0.5 ÷ (1/60) = 30 frames. "wait 0.001" rounds to 0 and runs
                    // none. Numbers use a dot in any locale.
                    for (int i = (int)Math.Round(double.Parse(語[1], CultureInfo.InvariantCulture) / Engine.フレーム秒); i > 0; i--) Engine.フレーム();
                    return null;
                case "show":
                    return 画面();
                default:
                    return "? " + 行;
            }
            // key, mouse, call and set are each followed by exactly one frame.
            Engine.フレーム();
            return null;
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is ArgumentException || e is FormatException || e is MissingMemberException || e is TargetException)
        {
            return "? " + 行 + ": " + e.Message;
        }
    }

    // The scene's first active component of that type; for a static field, none is needed.
    static (Type 型, Component 部品) 探す(string 型名)
    {
        // Looked up by full name in the assembly that defines 本体.
        Type 型 = typeof(本体).Assembly.GetType(型名) ?? throw new ArgumentException("no type " + 型名);
        // Engine.オブジェクト is in creation order, so the earliest-built matching component wins.
        Component 部品 = Engine.オブジェクト.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents()).FirstOrDefault(型.IsInstanceOfType);
        return (型, 部品);
    }

    static void 呼出(string 名前, string 引数)
    {
        string[] 部分 = 名前.Split('.');
        (Type 型, Component 部品) = 探す(部分[0]);
        MethodInfo m = 型.GetMethod(部分[1]) ?? throw new MissingMethodException(名前);
        // Every parameter is converted from the same single argument string.
        object[] 値 = m.GetParameters().Select(p => 変換(引数, p.ParameterType)).ToArray();
        // An active component is required here even for a static method.
        m.Invoke(部品 ?? throw new ArgumentException("no active " + 部分[0]), 値);
    }

    /// <summary>
    /// "本体.画面UIS.BET数.text 05" reads 画面UIS and then BET数, and sets text on the last member. Each
    /// member is looked up as a public field first, then as a property.
    /// </summary>
    static void 設定(string 道, string 値)
    {
        string[] 部分 = 道.Split('.');
        (Type 型, object 対象) = 探す(部分[0]);
        for (int i = 1; i < 部分.Length; i++)
        {
            FieldInfo f = 型.GetField(部分[i]);
            PropertyInfo p = f == null ? 型.GetProperty(部分[i]) ?? throw new MissingFieldException(道) : null;
            型 = f?.FieldType ?? p.PropertyType;
            if (i < 部分.Length - 1) 対象 = f != null ? f.GetValue(対象) : p.GetValue(対象);
            else if (f != null) f.SetValue(対象, 変換(値, 型));
            else p.SetValue(対象, 変換(値, 型));
        }
    }

    static object 変換(string 文, Type 型)
    {
        if (型.IsArray)
        {
            string[] 要素 = 文.Split(',');
            Array 配列 = Array.CreateInstance(型.GetElementType(), 要素.Length);
            // "1,2,3" for an int[] becomes {1, 2, 3}. Each element is converted on its own, so
            // enum arrays take names.
            for (int i = 0; i < 要素.Length; i++) 配列.SetValue(変換(要素[i], 型.GetElementType()), i);
            return 配列;
        }
        if (型.IsEnum) return Enum.Parse(型, 文);
        return Convert.ChangeType(文, 型, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The scene's name, then each active object that shows something, by name: its text, the
    /// sprite of its image, a reel's symbol in the window (* while it blinks), lamps, sliders,
    /// blinking animators, scroll height and sounds.
    /// </summary>
    public static string 画面()
    {
        List<string> 行 = new List<string> { "シーン: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name };
        foreach (GameObject o in Engine.オブジェクト.Where(o => o.activeInHierarchy && o.GetComponent<看板>() == null))
        {
            List<string> 部分 = new List<string>();
            foreach (Component c in o.GetComponents())
            {
                switch (c)
                {
                    case リール r:
                        看板 窓 = r.看板S.FirstOrDefault(k => Math.Abs(k.transform.localPosition.y) <= 0.5f);
                        // The window panel is the one within 0.5 of the reel's centre. "-" means
                        // no panel is there.
                        部分.Add(窓 == null ? "-" : 窓.表示絵柄 + (窓.点滅中フラグ ? "*" : ""));
                        break;
                    case TextMeshProUGUI t:
                        // 灰色 when red is below 1, for example Color.gray.
                        部分.Add("\"" + t.text + "\"" + (t.color.r < 1 ? " 灰色" : ""));
                        break;
                    case Image i:
                        部分.Add("[" + i.sprite?.name + "]" + (i.color.a == 0 ? " 透明" : ""));
                        break;
                    // Only buttons that cannot be pressed print.
                    case Button b when !b.interactable:
                        部分.Add("押せない");
                        break;
                    case SpriteRenderer s:
                        部分.Add("[" + s.sprite?.name + "] " + (s.color.r > 0.5f ? "点灯" : "消灯"));
                        break;
                    case Slider s:
                        部分.Add(s.value.ToString(CultureInfo.InvariantCulture));
                        break;
                    case Animator a when a.GetBool("点滅開始"):
                        部分.Add("点滅");
                        break;
                    case RectTransform rt:
                        部分.Add("高さ " + rt.anchoredPosition.y);
                        break;
                    case AudioSource s:
                        部分.Add("♪" + s.最後の音?.name + (s.isPlaying ? "" : " 停止") + " 音量 " + s.volume.ToString("0.###", CultureInfo.InvariantCulture));
                        break;
                    case メニュー m:
                        m.オーディオミキサー.GetFloat("SE", out float se);
                        m.オーディオミキサー.GetFloat("BGM", out float bgm);
                        部分.Add("ミキサー SE " + se + " BGM " + bgm);
                        break;
                }
            }
            // Objects with nothing to show are left out.
            if (部分.Count > 0) 行.Add(o.name + ": " + string.Join(" ", 部分));
        }
        return string.Join("\n", 行);
    }
}
