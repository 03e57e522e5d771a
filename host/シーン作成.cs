/*
 * Builds the two scenes, "SampleScene" and "doubleup", entirely in code and hands each builder to
 * SceneManager by name, so that Engine.読み込む can rebuild a scene from nothing whenever it loads it.
 * Each builder creates the GameObjects, attaches the game's components and fills their inspector
 * fields, reusing one set of helpers (オブ, 部品, 画像, 表示物, 文字, ボタン作成). Placeholder sprites and clips
 * carry only a name, which is what the text screen prints. Builders run while Engine.読込中 is set,
 * so the SetActive calls made here only record each object's own flag. Awake and OnEnable reach
 * active objects only after the whole scene exists.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Plays the part of the scene files: builds "SampleScene" and "doubleup" in code with every
/// inspector field the scripts use. Art and sounds are blank placeholders named for what they show.
/// </summary>
public static class シーン作成
{
    /// <summary>
    /// Set by 起動.開始 before the scenes are registered. セーブ作成 copies it into each セーブシステム at build
    /// time, so a change made later only reaches scenes built afterwards.
    /// </summary>
    public static string セーブファイル = "save.json";

    /// <summary>
    /// Registering a name again replaces its builder. Any later load of either name clears every
    /// object and runs the builder again.
    /// </summary>
    public static void 登録()
    {
        SceneManager.登録("SampleScene", スロット);
        SceneManager.登録("doubleup", ダブルアップ);
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine.オブジェクト under the parent's transform.
    /// During a build, SetActive(false) only records the flag, so no OnEnable or OnDisable fires.
    /// </summary>
    static GameObject オブ(string 名前, GameObject 親 = null, bool 表示 = true)
    {
        GameObject o = new GameObject(名前, 親);
        o.SetActive(表示);
        return o;
    }

    /// <summary>
    /// The stub's AddComponent fills null public and SerializeField arrays, lists and serializable
    /// classes with empty ones, and the builders below overwrite the fields they use.
    /// </summary>
    static T 部品<T>(string 名前, GameObject 親 = null, bool 表示 = true) where T : Component, new()
    {
        return オブ(名前, 親, 表示).AddComponent<T>();
    }

    /// <summary>
    /// Names each sprite with a space and its index: 絵列("ボタン光", 3) gives "ボタン光 0", "ボタン光 1" and
    /// "ボタン光 2".
    /// </summary>
    static Sprite[] 絵列(string 名前, int 数)
    {
        return Enumerable.Range(0, 数).Select(i => new Sprite(名前 + " " + i)).ToArray();
    }

    /// <summary>
    /// The sprite takes the object's name, so the screen dump prints an image as [its own name]
    /// until a script swaps the sprite.
    /// </summary>
    static Image 画像(string 名前, GameObject 親, bool 表示 = true)
    {
        Image 画 = 部品<Image>(名前, 親, 表示);
        画.sprite = new Sprite(名前);
        return 画;
    }

    //画像だけの表示物（オーバーレイ、矢印、ライン）
    static GameObject 表示物(string 名前, GameObject 親, bool 表示 = false)
    {
        // Starts hidden by default, unlike 画像 and 文字, so the game's scripts must switch these on
        // to show them.
        return 画像(名前, 親, 表示).gameObject;
    }

    static TextMeshProUGUI 文字(string 名前, GameObject 親, string 文 = "")
    {
        TextMeshProUGUI t = 部品<TextMeshProUGUI>(名前, 親);
        t.text = 文;
        return t;
    }

    /// <summary>
    /// b.image is the same Image the button's object shows, so a sprite set through b.image is the
    /// one printed for that button.
    /// </summary>
    static Button ボタン作成(string 名前, GameObject 親)
    {
        Image 画 = 画像(名前, 親);
        Button b = 画.gameObject.AddComponent<Button>();
        b.image = 画;
        return b;
    }

    /// <summary>
    /// Tags matter here. FindGameObjectWithTag returns the first active object with the tag, in
    /// creation order, so this scene has one 音BGM ("BGM"), one 音楽 ("ONGAKU") and one "Player".
    /// </summary>
    static void スロット()
    {
        音BGM 効果音 = 効果音作成();

        音楽 音楽S = 部品<音楽>("音楽");
        音楽S.gameObject.tag = "ONGAKU";
        // The clip length of 120 only sets how long a PlayOneShot of it counts as playing.
        音楽S.BGMファイル = new[] { new 音データクラス { 効果音ファイル = new AudioClip("BGM 0", 120), ボリューム = 0.5f } };
        音楽S.オーディオ = 音楽S.gameObject.AddComponent<AudioSource>();
        音楽S.BGM再生(0);//Play On Awake

        // Thirty-two sprites each, one per entry of CG.コインレベル一覧. The same arrays go to the menu's
        // CG mode.
        Sprite[] リザ = 絵列("リザCG", 32);
        Sprite[] リザHD = 絵列("リザHDCG", 32);

        本体 本体S = 部品<本体>("本体");
        本体S.gameObject.tag = "Player";
        本体S.BET最大数 = 3;
        本体S.ビック確率 = 30;
        本体S.体験版回転規制回数 = 100;
        // Nine entries, one per reel that リール作成 builds. 各図柄個数表示 has 11, one per 絵柄一覧 value.
        本体S.強制リール配置番号 = new int[9];
        本体S.各図柄個数表示 = new int[11];
        本体S.リールS = リール作成();
        本体S.データーS = データー作成();
        本体S.画面UIS = 画面UI作成();
        本体S.ビック点滅オブ = 表示物("BIG 予告", null);
        // Active at load: at auto mode 0 it turns itself off, and auto mode 3 goes on after a double-up round.
        本体S.自動オブ = 部品<自動モード>("自動モード").gameObject;
        本体S.キャビネットボタンS = キャビネット作成();
        本体S.キャビネットボタンオブ = 本体S.キャビネットボタンS.gameObject;
        本体S.メニューS = メニュー作成(リザ, リザHD);

        CG表示システム CG = 部品<CG表示システム>("CG表示システム");
        CG.本体S = 本体S;
        CG.メニュー画面 = 本体S.メニューS;
        CG.表示パネル = 画像("表示パネル", CG.gameObject);
        CG.CG = リザ;
        CG.HDCG = リザHD;
        // The level thresholds are i × 100, which gives 0, 100, …, 3100. For example, level 5
        // needs 500.
        CG.コインレベル一覧 = Enumerable.Range(0, 32).Select(i => i * 100).ToArray();
        本体S.CG = CG;

        本体S.体験版ボタンS = 部品<体験版ボタン>("体験版ボタン");
        本体S.体験版ボタンS.体験版説明オブ = 表示物("体験版説明", 本体S.体験版ボタンS.gameObject);
        本体S.体験版ボタンS.体験版終了オブ = 表示物("体験版終了", 本体S.体験版ボタンS.gameObject);

        フェイククレジットモード フェイク = 部品<フェイククレジットモード>("フェイククレジットモード");
        フェイク.購入前画面オブ = 表示物("購入前画面", フェイク.gameObject);
        フェイク.購入後画面オブ = 表示物("購入後画面", フェイク.gameObject);
        フェイク.本体S = 本体S;

        // Each scene builds its own 音BGM and セーブシステム, but both point at the same save file.
        本体S.セーブシステムS = セーブ作成(効果音);
    }

    static void ダブルアップ()
    {
        音BGM 効果音 = 効果音作成();

        ダブルアップマネ マネ = 部品<ダブルアップマネ>("ダブルアップマネ");
        マネ.gameObject.tag = "Player";
        // Seven history slots match セブンデーターカード7枚, and five match 当てるカード5枚.
        マネ.セブンデーターチェック = new int[7];
        マネ.当てるカード = new int[5];
        マネ.WINダブルアップ払い戻し額データー = new int[5];
        マネ.ボーナスカード出現確率 = 10;
        // Faces are indexed by card number (see カード名), so index 27 is "ダイヤ1".
        Sprite[] カード = Enumerable.Range(0, 54).Select(n => new Sprite(カード名(n))).ToArray();
        Sprite 裏 = new Sprite("カード裏");
        // Every card object shares the 54 faces and the one back, and gets its own Image to draw
        // them.
        Func<string, トランプスクリプト> トランプ = 名前 =>
        {
            トランプスクリプト t = 部品<トランプスクリプト>(名前);
            t.トランプ画像 = カード;
            t.トランプ裏画像 = 裏;
            t.トランプ表示絵柄 = t.gameObject.AddComponent<Image>();
            return t;
        };
        マネ.当てるカード5枚 = Enumerable.Range(0, 5).Select(i => トランプ("カード " + i)).ToArray();
        マネ.セブンデーターカード7枚 = Enumerable.Range(0, 7).Select(i => トランプ("履歴 " + i)).ToArray();
        マネ.セーブシステムS = セーブ作成(効果音);
        マネ.ダブUIS = UIダブルアップ作成();
        // These are fresh sprite arrays with the same names as SampleScene's, because each scene
        // is built from nothing.
        マネ.メニューS = メニュー作成(絵列("リザCG", 32), 絵列("リザHDCG", 32));
        // Hidden here, whereas SampleScene builds its 自動モード active.
        マネ.自動S = 部品<自動モード>("自動モード", null, false);
        マネ.キャビネットボタンS = キャビネット作成();
        マネ.キャビネットボタンオブ = マネ.キャビネットボタンS.gameObject;

        CG表示ダブルアップ CG = 部品<CG表示ダブルアップ>("CG表示ダブルアップ");
        CG.メニュー画面 = マネ.メニューS;
        CG.画像パネルタブ = 画像("ヒロイン", CG.gameObject);
        // Added alongside the object's plain Transform. The screen dump prints 高さ from this
        // RectTransform's anchoredPosition.
        CG.画像パネル位置 = CG.画像パネルタブ.gameObject.AddComponent<RectTransform>();
        CG.DUCGデーター = ナシュCG();
        マネ.CG表示ダブS = CG;

        部品<ダブルアップデバッグ用>("ダブルアップデバッグ用").CG表示ダブS = CG;
    }

    //0と53はジョーカー、1から13はスペード、以降ハート、ダイヤ、クローバー
    static string カード名(int n)
    {
        // Both ends of the 0–53 range are jokers.
        if (n == 0 || n == 53) return "ジョーカー";
        // For n = 27, (26)/13 = 2 picks ダイヤ and 26 % 13 + 1 = 1, giving "ダイヤ1". For n = 52, 51/13
        // = 3 and 51 % 13 + 1 = 13, giving "クローバー13".
        return new[] { "スペード", "ハート", "ダイヤ", "クローバー" }[(n - 1) / 13] + ((n - 1) % 13 + 1);
    }

    static 音BGM 効果音作成()
    {
        音BGM 音 = 部品<音BGM>("音BGM");
        音.gameObject.tag = "BGM";
        音.ボリューム = 1;
        音.オーディオ = 音.gameObject.AddComponent<AudioSource>();
        string[] 名前 = { "回転", "払い戻し", "ベット", "ダブルアップ勝ち", "ダブルアップ負け", "レベルアップ", "リール停止", "ビッグ", "ビッグ予告" };
        // Nine clips of 0.3 s each. 例外 is true only for index 7 and 8 (ビッグ, ビッグ予告), and メモ repeats
        // the name.
        音.効果音2 = 名前.Select((n, i) => new 音データクラス { 効果音ファイル = new AudioClip(n, 0.3f), 例外 = i >= 7, メモ = n }).ToArray();
        return 音;
    }

    static セーブシステム セーブ作成(音BGM 効果音)
    {
        セーブシステム セーブ = 部品<セーブシステム>("セーブシステム");
        セーブ.ファイルパス = セーブファイル;
        セーブ.効果音 = 効果音;
        return セーブ;
    }

    static リール[] リール作成()
    {
        // 13 is the wild, where big mode stops all nine reels.
        絵柄一覧[] 配置 = new[] { 1, 2, 6, 3, 7, 0, 4, 8, 5, 9, 1, 6, 2, 10, 7, 3 }.Select(i => (絵柄一覧)i).ToArray();
        // Enum.GetValues returns the values in ascending order, so (int)symbol indexes its sprite:
        // 11 sprites such as "図柄 セブン".
        Sprite[] 図柄 = Enum.GetValues<絵柄一覧>().Select(e => new Sprite("図柄 " + e)).ToArray();
        return Enumerable.Range(0, 9).Select(番号 =>
        {
            リール r = 部品<リール>("リール " + 番号);
            // All nine reels share one strip array of 16 stops, so changing one reel's リール配置 in
            // place changes every reel.
            r.リール配置 = 配置;
            r.リールスピード = 20;
            r.リール同士の距離 = 1;
            r.リールリターン位置 = -2.5f;
            // Five panels per reel, children of the reel, so hiding the reel hides them.
            r.看板S = Enumerable.Range(0, 5).Select(i => 部品<看板>("看板 " + i, r.gameObject)).ToArray();
            r.表示オブ = r.看板S.Select(k => k.gameObject).ToArray();
            foreach (看板 k in r.看板S)
            {
                k.スプライトレンダラー = k.gameObject.AddComponent<SpriteRenderer>();
                // The frame loop moves each active panel by its Rigidbody2D velocity, which is how
                // a spinning reel scrolls.
                k.リジット = k.gameObject.AddComponent<Rigidbody2D>();
                k.図柄CGファイル = 図柄;
            }
            // Only panel 0 starts below the window, at −1.7. The other four start at 0 until the
            // reel's scripts place them.
            r.表示オブ[0].transform.localPosition = new Vector3(0, -1.7f, 0);
            return r;
        }).ToArray();
    }

    static データー データー作成()
    {
        データー d = 部品<データー>("データー");
        d.図柄番号 = new 払い戻しデーター[11];
        d.並び報酬一覧 = new 払い戻しデーター[11];
        for (int i = 0; i < 11; i++)
        {
            // 1 to 5 pay from four, 6 to 9 from three, rising with the count; 0 and the wild pay by line only.
            int 最低 = i <= 5 ? 4 : 3;
            // 出た数 is indexed by count, 0 to 9. For i = 3, 最低 is 4: counts up to 3 pay 0, 4 pays 3,
            // 5 pays 6 and 9 pays 18. For i = 7, 最低 is 3: 3 pays 7 and 9 pays 49.
            d.図柄番号[i] = new 払い戻しデーター { 図柄 = (絵柄一覧)i, 出た数 = Enumerable.Range(0, 10).Select(数 => i == 0 || i == 10 || 数 < 最低 ? 0 : (数 - 最低 + 1) * i).ToArray() };
            // A single line prize: i × 2 (セブン 18, ブランク 0), except the wild, which pays 100.
            d.並び報酬一覧[i] = new 払い戻しデーター { 図柄 = (絵柄一覧)i, 出た数 = new[] { i == 10 ? 100 : i * 2 } };
        }
        return d;
    }

    static 画面UI 画面UI作成()
    {
        画面UI u = 部品<画面UI>("画面UI");
        GameObject g = u.gameObject;
        u.赤ライン = 部品<赤ライン出し>("赤ライン", g);
        // The eight lines are children of 赤ライン, so hiding it hides all of them.
        GameObject 線(string 名前) => 表示物(名前, u.赤ライン.gameObject);
        u.赤ライン.横線1 = 線("横線1");
        u.赤ライン.横線2 = 線("横線2");
        u.赤ライン.横線3 = 線("横線3");
        u.赤ライン.縦線左 = 線("縦線左");
        u.赤ライン.縦線中 = 線("縦線中");
        u.赤ライン.縦線右 = 線("縦線右");
        u.赤ライン.左上右下線 = 線("左上右下線");
        u.赤ライン.右下左上線 = 線("右下左上線");

        u.クレジット金額 = 文字("クレジット", g);
        u.BET数 = 文字("BET", g, "00");
        u.WIN画像オブ = 表示物("WIN", g);
        u.WIN枚数 = 文字("WIN枚数", u.WIN画像オブ);
        u.TorD画面オブ = 表示物("T/D", g);
        u.スタートベット画面オブ = 表示物("START/BET", g);
        u.セリフ = 表示物("セリフ", g);
        u.セリフテキスト = 文字("セリフ文", u.セリフ);
        u.グッドラックオブ = 表示物("GOOD LUCK", g);
        u.ゲームオーバーオブ = 表示物("GAME OVER", g);
        u.ラインランプ = Enumerable.Range(0, 8).Select(i =>
        {
            SpriteRenderer r = 部品<SpriteRenderer>("ラインランプ " + i, g);
            r.sprite = new Sprite("ラインランプ");
            // 84/255 ≈ 0.33 red, which the screen dump reports as 消灯 because its threshold is 0.5.
            r.color = new Color32(84, 84, 84, 255);
            return r;
        }).ToArray();

        u.ビックモード文字オブ = 表示物("BIG BONUS", g);
        // Set active, but under the hidden BIG BONUS, so it shows only once its parent is shown.
        u.ビックボーナスカウント文字オブ = 表示物("COUNT", u.ビックモード文字オブ, true);
        u.ビックボーナス数オブ = 表示物("BONUS GAMES", u.ビックモード文字オブ);
        u.ビックボーナス数 = 文字("ボーナス残り", u.ビックボーナス数オブ);
        u.ボーナス払い戻し額表示 = 文字("ボーナス合計", u.ビックモード文字オブ);
        u.ビックボーナス一時文字オブ = 表示物("BONUS WIN", g);
        u.ビックボーナス一時文字オブ.AddComponent<便利自動非アクティブ>();
        u.ビックボーナス払い戻し一時 = 文字("BONUS WIN枚数", u.ビックボーナス一時文字オブ);
        u.ネクストボタン = 表示物("NEXT", g);
        u.コングラテキスト = 表示物("CONGRATULATIONS", g);
        return u;
    }

    static UIダブルアップ UIダブルアップ作成()
    {
        UIダブルアップ u = 部品<UIダブルアップ>("UIダブルアップ");
        GameObject g = u.gameObject;
        u.クレジット金額 = 文字("クレジット", g);
        u.WIN枚数 = 文字("WIN", g);
        u.WIN基本数左表示 = 文字("スロットWIN", g);
        u.WIN5数 = Enumerable.Range(0, 5).Select(i => 文字("払い戻し " + i, g)).ToArray();
        // The screen dump prints 点滅 for these when their "点滅開始" bool is set.
        u.払い戻しアニメA = u.WIN5数.Select(t => t.gameObject.AddComponent<Animator>()).ToArray();
        u.BorSオブ = 表示物("B/S", g);
        u.TorDオブ = 表示物("T/D", g);
        u.BorS上部オブ = 表示物("BIG or SMALL", g);
        u.WIN文字表示 = 表示物("WIN!", g);
        u.なな文字 = 表示物("7", g);
        u.LOSE文字表示 = 表示物("LOSE", g);
        u.BIG文字表示 = 表示物("BIG", g);
        u.SMALL文字表示 = 表示物("SMALL", g);
        return u;
    }

    static ボタン キャビネット作成()
    {
        ボタン b = 部品<ボタン>("キャビネット");
        string[] 名前 = { "スタート", "ベット", "テイク", "ダブル", "スモール", "ビッグ" };
        b.ボタン通常 = 名前.Select(n => new Sprite(n + "ボタン")).ToArray();
        b.ボタン光 = 絵列("ボタン光", 6);
        // ボタン通常, ボタン光 and ボタンb line up by index: 0 is スタート and 5 is ビッグ.
        b.ボタンb = 名前.Select((n, i) =>
        {
            Button ボタン = ボタン作成(n + "ボタン", b.gameObject);
            ボタン.image.sprite = b.ボタン通常[i];
            return ボタン;
        }).ToArray();
        b.キャビネット文字 = 文字("キャビネット数字", b.gameObject, "0");
        // The lamp starts hidden, and its text is a child, so both appear together.
        b.ボーナス数オブ = オブ("ボーナス数ランプ", b.gameObject, false);
        b.ボーナス数文字 = 文字("ボーナス数", b.ボーナス数オブ);
        return b;
    }

    static ダブルアップCGデーター[] ナシュCG()
    {
        return Enumerable.Range(0, 5).Select(i => new ダブルアップCGデーター
        {
            DU画像ドット = new Sprite("ナシュルCG " + i),
            DU画像HD = new Sprite("ナシュルHDCG " + i),
            スクロール = i == 3
        }).ToArray();
    }

    static メニュー メニュー作成(Sprite[] リザ, Sprite[] リザHD)
    {
        メニュー m = 部品<メニュー>("メニュー");
        // Starts empty. Until a script sets "SE" or "BGM", GetFloat gives 0, which the dump
        // prints.
        m.オーディオミキサー = new AudioMixer();
        m.メニュー画面オブ = 表示物("メニュー画面", m.gameObject);
        GameObject 画面 = m.メニュー画面オブ;
        m.スライダーボリューム = 部品<Slider>("SE音量", 画面);
        // The new value is dropped. The callback fires only when value actually changes.
        m.スライダーボリューム.onValueChanged = v => m.スライダー値変更();
        m.スライダーボリュームBGM = 部品<Slider>("BGM音量", 画面);
        m.スライダーボリュームBGM.onValueChanged = v => m.スライダーBGM値変更();
        m.HI矢印 = 表示物("HI矢印", 画面);
        m.ori矢印 = 表示物("ori矢印", 画面);
        m.AUTO_NO矢印 = 表示物("AUTO_NO矢印", 画面);
        m.AUTO_HIT矢印 = 表示物("AUTO_HIT矢印", 画面);
        m.AUTO_BIG矢印 = 表示物("AUTO_BIG矢印", 画面);
        m.AUTO_FULL矢印 = 表示物("AUTO_FULL矢印", 画面);
        m.BUTT_USE矢印 = 表示物("BUTT_USE矢印", 画面);
        m.BUTT_ORI矢印 = 表示物("BUTT_ORI矢印", 画面);
        m.体験残り回数表示 = 文字("体験残り回数", 画面);

        // A root object, not under メニュー画面, so it is shown and hidden apart from the menu screen.
        CGモード c = 部品<CGモード>("CGモード", null, false);
        GameObject g = c.gameObject;
        c.サムネボタン = Enumerable.Range(0, 6).Select(i => ボタン作成("サムネ " + i, g)).ToArray();
        c.サムネ画像 = c.サムネボタン.Select(b => b.image).ToArray();
        c.リザCG = リザ;
        c.リザHDCG = リザHD;
        c.おまけCG = 絵列("おまけCG", 6);
        c.モンスター絵 = new Sprite("モンスター絵");
        c.おまけ左ボタン = ボタン作成("おまけボタン", g);
        c.おまけ左テキスト = 文字("おまけ文字", g, "おまけ");
        c.ナシュルCG = ナシュCG();
        c.CG表示画面オブ = オブ("CGビューア", g, false);
        c.CG表示画面 = 画像("CG表示画面", c.CG表示画面オブ);
        c.ORIGINAL矢印 = 表示物("ORIGINAL矢印", c.CG表示画面オブ);
        c.HIVISION矢印 = 表示物("HIVISION矢印", c.CG表示画面オブ);
        m.CGモードS = c;
        m.CGモードオブ = g;
        return m;
    }
}
