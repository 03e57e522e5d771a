/*
 * Runs a nine-reel slot machine laid out as a 3×3 grid, reels 0–8 read row by row. Update polls
 * keys and the flag fields set by the UI select methods, moves credits into the bet, and on start
 * launches either the 通常回転 coroutine or, when an earlier spin drew ビックフラグ, the ビックモード coroutine. A
 * spin counts symbols with monster as a wildcard, pays by symbol counts plus eight three-in-a-row
 * lines, and multiplies by the bet. The player then takes the win, counted up by 入金, or doubles
 * up, which stores the win in WIN数スタ and loads the doubleup scene. 回転払い戻し動作中フラグ blocks betting and
 * starting until a spin's payout finishes, and the static fields keep credits, last bet, reel
 * positions and the trial counter across scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class 本体 : MonoBehaviour
{
    public 主人公 表示用主人公パラ;

    /// <summary>
    /// Static, so this one instance and its credits survive scene loads; Start also exposes it
    /// through 表示用主人公パラ.
    /// </summary>
    public static 主人公 player = new 主人公();

    public 音BGM 効果音;
    public 音楽 音楽S;
    public メニュー メニューS;
    public CG表示システム CG;

    //リール
    public リール[] リールS;
    /// <summary>
    /// Reel stop indexes from the last normal spin, one per reel; 回転結果取得 writes them and Start
    /// passes them to リール全初期配置 so a reloaded scene shows the same positions. At first launch all
    /// are zero.
    /// </summary>
    public static int[] リール回転結果 = new int[9];


    public データー データーS;
    public 画面UI 画面UIS;
    public セーブシステム セーブシステムS;

    /// <summary>
    /// The bet key stops adding credits once BET数今 reaches this value.
    /// </summary>
    public int BET最大数;
    /// <summary>
    /// A spin draws ビックフラグ when Random.Range(0, ビック確率) is 0, so a value of 200 gives a 1 in 200
    /// chance.
    /// </summary>
    public int ビック確率;

    public GameObject ビック点滅オブ;


    public bool テストボタン;

    //テスト操作用
    public bool 全回転開始ボタン;
    public bool 全惰性停止ボタン;
    public bool 通常停止ボタン;
    //強制リール配置番号
    public int[] 強制リール配置番号;



    /// <summary>
    /// Per-symbol counts after the monster wildcard is added, indexed by 絵柄一覧; each entry is then
    /// used as an index into that symbol's 出た数 payout table.
    /// </summary>
    public int[] 各図柄個数表示;



    //リール回転結果
    public int[] リール回転結果表示用;



    #region //払戻金等計算関係の値
    /// <summary>
    /// Bet-multiplied win of the last normal spin, stored only when non-zero; 入金 credits it and
    /// ダブルアップシーン遷移 hands it on. 画面やフラグリセット zeroes it before every spin.
    /// </summary>
    public int 払戻金一時;
    /// <summary>
    /// This and the next field hold the line-only and symbol-count-only parts of the latest payout,
    /// before the bet multiplier.
    /// </summary>
    public int ライン払戻金一時;
    public int 図柄払戻金一時;
    /// <summary>
    /// Amount the next ビック入金 run counts in.
    /// </summary>
    public int ビック払戻金一時;
    #endregion


    #region //フラグ関係
    public bool 払戻金ありフラグ;
    /// <summary>
    /// True from the start of a spin until its payout is finished; while set, start and both bet
    /// keys are ignored.
    /// </summary>
    public bool 回転払い戻し動作中フラグ;
    /// <summary>
    /// True while 入金 or ビック入金 is counting credits; 通常回転 waits on it and ビックモード uses it to decide
    /// whether to restart the count.
    /// </summary>
    public bool 入金処理中フラグ;
    public bool ベット禁止フラグ;
    #endregion



    #region //入力操作
    /// <summary>
    /// Credit total the running ビック入金 will end at; ビックモード jumps player.maney to it whenever it cuts
    /// a count short.
    /// </summary>
    public int 入金結果先行;
    public bool Tボタン;
    public bool Dボタン;
    public bool ベット1ボタン;
    public bool スタートボタン;

    public int BET数今;
    /// <summary>
    /// Last bet that started a spin; static so pressing start with no bet re-bets the same amount,
    /// also after a scene reload.
    /// </summary>
    public static int BET数一つ前;


    //スタートを押した時のポイントをダブルアップゲーム側に渡す
    public static int WIN数スタ;
    #endregion

    //便利クラス
    public 便利クラス 便利;

    #region //待機中フラグ等
    public bool 待機中フラグ;
    /// <summary>
    /// Static, so the resolution, trial text and save load in Start run once per application run
    /// rather than on every scene load.
    /// </summary>
    public static bool 一回目フラグ;
    #endregion


    /// <summary>
    /// Set by ビックフラグ判定 during a spin; the next start press runs ビックモード instead of a normal spin.
    /// Only ビックモード clears it.
    /// </summary>
    public bool ビックフラグ;
    /// <summary>
    /// While true, Update returns at once and ビックモード handles its own input.
    /// </summary>
    public bool ビックモード中;


    //自動モードボタン等関係
    public GameObject 自動オブ;

    #region //キャビネットボタン
    public ボタン キャビネットボタンS;
    public GameObject キャビネットボタンオブ;
    #endregion


    #region //体験版カウンター関係
    public int 体験版回転規制回数;
    public static int 体験版用回転規制回数スタ;
    /// <summary>
    /// Static so the trial spin count is not reset when the scene is reloaded.
    /// </summary>
    public static int 体験版用カウンター;
    public int 体験版カウンター表示;

    public 体験版ボタン 体験版ボタンS;
    #endregion


    void Start()
    {
        // First scene load only; later loads keep the static player as it is.
        if (一回目フラグ == false)
        {
            Screen.SetResolution(800, 600, false);//画面サイズ

            体験版用回転規制回数スタ = 体験版回転規制回数;
            体験版ボタンS.体験版説明出す();

            セーブシステムS.ロード();
            // A loaded credit below 50 is raised to 50, e.g. 12 becomes 50.
            if (player.maney < 50)
            {
                player.maney = 50;
            }

            player.AutoMode = 0;

            一回目フラグ = true;
        }


        // Restores reel positions from the static array before credits and lamps are set up.
        リール全初期配置();
        // Only exactly zero is refilled here; the first-load check above already lifted lower
        // values.
        if (player.maney == 0)
        {
            player.maney = 50;//最初は50
        }
        // Sound components are looked up by tag on each Start, replacing anything assigned in the
        // scene.
        効果音 = GameObject.FindGameObjectWithTag("BGM").GetComponent<音BGM>();
        音楽S = GameObject.FindGameObjectWithTag("ONGAKU").GetComponent<音楽>();

        画面UIS.クレジット入れ(player.maney);
        


        if (player.cavbotan == 0)
        {
            キャビネットボタンONOFF(true);

            キャビネットボタンS.キャビネット数字入れ(0);
        }
        else
        {
            キャビネットボタンONOFF(false);
        }

        //levelの最大値チェック
        if (player.level > CG.CG.Length -1)
        {
            player.level = CG.CG.Length - 1;
        }

        //levelhimeの最大値チェック
        if (player.levelhime > 4)
        {
            player.levelhime = 4;
        }


        CG.CG変更(player.level);

        //ボリューム代入
        メニューS.ボリューム代入();

        // With a remembered bet, start can re-bet, so both bet and start lamps light.
        if (BET数一つ前==0)
        {
            キャビネットボタンS.ベットのみランプ点灯();
        }
        else
        {
            キャビネットボタンS.ベットスタートのみ点灯();

        }

        表示用主人公パラ = player;
    }

    void Update()
    {

        //ビックモード中だけ更新停止
        if (ビックモード中)
        {
            return;
        }



        if (UnityEngine.Input.GetKeyDown(KeyCode.Space) || スタートボタン)
        {
            //スタート
            if (Input.GetMouseButtonDown(1))//マウス右が押された判定ならストップ
            {
                return;
            }
            スタートボタン = false;
            

            if (回転払い戻し動作中フラグ == false)
            {

                if (BET数今 == 0 && 0 < BET数一つ前)//画面上のBET数がゼロでも一つ前戻し処理
                {
                    // Not enough credit for the re-bet: auto mode is switched off and nothing
                    // starts. Example: last bet 3 with credit 10 gives bet 3 and credit 7; with
                    // credit 2 it stops here.
                    if (player.maney < BET数一つ前)
                    {
                        player.AutoMode = 0;
                        return;
                    }
                    BET数今 = BET数一つ前;
                    player.maney -= BET数今;
                    画面UIS.クレジット入れ(player.maney);
                    画面UIS.BET数入れ(BET数今);
                }

                if (BET数今 >= 1)//ベット数が1以上だと動く
                {

                    // Remembered before the spin so the next start can re-bet it.
                    BET数一つ前 = BET数今;


                    CG.レベルチェックCG表示();




                    キャビネットボタンS.ボタン全消灯();


                    キャビネットボタンS.キャビネット数字入れ(0);


                    // ビックフラグ comes from the draw made in an earlier spin; bonus mode skips the
                    // trial limit and uses the bet already placed.
                    if (ビックフラグ)
                    {
                        if (ビックモード中)
                        {
                            return;
                        }
                        StartCoroutine("ビックモード");
                        return;
                    }
                    else
                    {

                        //体験版なので回転数制限
                        体験版カウンター表示 = 体験版用カウンター;
                        // The counter is checked before it is incremented, so exactly 体験版回転規制回数
                        // normal spins run: with a limit of 30 the 31st start shows the end screen
                        // and the bet stays placed.
                        if (体験版用カウンター >= 体験版回転規制回数)
                        {
                            体験版ボタンS.体験版終了画面表示();
                            return;
                        }

                        体験版用カウンター++;

                        StartCoroutine("通常回転");
                    }
                }
            }
        }

        if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha1) || ベット1ボタン)//1キー押したらベットボタン
        {
            // The UI flag is cleared even when the bet is refused below.
            ベット1ボタン = false;

            if (回転払い戻し動作中フラグ)
            {
                return;
            }



            //クレジットがない場合とbetの最大数になった場合は実行しない
            if (player.maney <= 0)
            {
                return;
            }

            if (BET数今 >= BET最大数)
            {
                return;
            }


            画面UIS.ラインランプONOFF(true);//ベット画面ラインを表示させる

            効果音.音鳴らす(2);//2ベットボタン
            // Each press moves one credit from player.maney into the bet.
            BET数今++;
            player.maney--;
            画面UIS.クレジット入れ(player.maney);
            画面UIS.BET数入れ(BET数今);

            if (BET数今 > 0)
            {
                キャビネットボタンS.ベットスタートのみ点灯();
            }






        }

        if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha2))//2キー押したらベット下げボタン
        {

            if (回転払い戻し動作中フラグ)
            {
                return;
            }



            //betは0だと発動しない
            if (BET数今 <= 0)
            {
                return;
            }


            // Lowering refunds one credit; at zero the line lamps turn off and only the bet lamp
            // stays lit.
            BET数今--;
            player.maney++;
            画面UIS.クレジット入れ(player.maney);
            画面UIS.BET数入れ(BET数今);

            if (BET数今 == 0)
            {
                画面UIS.ラインランプONOFF(false);
            }





            if (BET数今 == 0)
            {
                キャビネットボタンS.ボタン全消灯();
                キャビネットボタンS.ベットのみランプ点灯();
            }

        }




        if (テストボタン)//開発用
        {
            Debug.Log("テスト");

            // Test spin that stops on 強制リール配置番号.
            StartCoroutine("強制出目回転");
            テストボタン = false;
        }

        // One-shot toggles: each runs its action once and clears itself.
        if (全回転開始ボタン)
        {
            全回転();
            全回転開始ボタン = false;
        }
        if (全惰性停止ボタン)
        {
            全強制停止();
            全惰性停止ボタン = false;
        }
        if (通常停止ボタン)
        {
            通常停止();
            通常停止ボタン = false;
        }


        if (回転払い戻し動作中フラグ == false)
        {

            // Once 便利.ウエイト一回(3) returns true while idle, the start/bet screen is shown; 待機中フラグ
            // keeps this to once until 画面やフラグリセット clears it and calls ウエイト時間リセット.
            if (便利.ウエイト一回(3) && 待機中フラグ == false)
            {
                Debug.Log("ウエイト");
                画面UIS.ゲームオーバー画面(false);
                画面UIS.スタートベット画面(true);
                待機中フラグ = true;
            }

        }







    }



    public void 全回転()
    {
        // Loops over exactly nine reels, so リールS needs at least nine entries.
        for (int i = 0; i < 9; i++)
        {
            リールS[i].回転開始();

        }
    }
    public void 全強制停止()
    {
        for (int i = 0; i < 9; i++)
        {
            リールS[i].回転惰性停止();
        }
    }
    public bool 回転中か()
    {
        // True while any of the nine reels still reports 回転中フラグ.
        int 回転中数 = 0;
        for (int i = 0; i < 9; i++)
        {
            if (リールS[i].回転中フラグ)
            {
                回転中数++;
            }
        }
        if (回転中数 == 0)
        {
            return false;
        }
        return true;

    }

    public void 通常停止()
    {
        for (int i = 0; i < 9; i++)
        {
            // Each reel gets its own random stop index, bounded by reel 0's strip length, so every
            // strip must be at least that long.
            リールS[i].リール番号指定停止(Random.Range(0, リールS[0].リール配置.Length));
        }
    }
    public void 強制出目停止()
    {
        for (int i = 0; i < 9; i++)
        {
            リールS[i].リール番号指定停止(強制リール配置番号[i]);
        }
    }

    public IEnumerator 通常回転()
    {
        //回転開始

        画面やフラグリセット();
        回転払い戻し動作中フラグ = true;

        画面UIS.ラインランプONOFF(true);

        効果音.音鳴らす(0);//回転開始
        // The draw happens now but only takes effect on the next start press, because Update
        // checks ビックフラグ before choosing a coroutine.
        ビックフラグ判定();
        yield return new WaitForSeconds(0.2f);
        全回転();
        画面UIS.グッドラック画面(true);
        yield return new WaitForSeconds(2f);

        //ここで止める
        通常停止();
        画面UIS.グッドラック画面(false);
        // Waits until every reel has stopped before reading the results.
        yield return new WaitUntil(() => 回転中か() == false);




        // 当たり判定 multiplies by BET数今, so it must run before the bet is reset below.
        当たり判定();
        // Saves stop positions into the static array for the next scene load.
        回転結果取得();

        //ベット数は戻しておく
        BET数今 = 0;

        if (払戻金ありフラグ)
        {
            //払い戻し処理

            効果音.音鳴らす(1);//配当音


            キャビネットボタンS.キャビネット数字入れ(払戻金一時);
            //ボタンを全部消してあるので
            キャビネットボタンS.ダブルテイクのみ点灯();


            //Tが押されたら
            yield return new WaitUntil(ダブルテイクボタンデリ);
            if (Tボタン)
            {
                // Waits for Space and the left button to be released, since 入金 stops its count-up
                // early while either is held.
                yield return new WaitUntil(() => Input.GetKey(KeyCode.Space) == false && Input.GetMouseButton(0) == false);

                キャビネットボタンS.ボタン全消灯();
                画面UIS.TorD画面消去();
                StartCoroutine("入金");

                yield return new WaitUntil(() => 入金処理中フラグ == false);
                画面UIS.WIN画像消去();

                キャビネットボタンS.ベットスタートのみ点灯();

                // Saves once the take has been credited.
                セーブシステムS.強制セーブ();
            }

            //もしダブルアップが選ばれていたら
            if (Dボタン)
            {
                画面UIS.TorD画面消去();

                キャビネットボタンS.ボタン全消灯();
                yield return new WaitForSeconds(0.5f);//キャビネットボタンが消灯するまで待つ

                // Loading the scene replaces this object, so yield break skips the cleanup below;
                // the win travels in WIN数スタ.
                ダブルアップシーン遷移();



                yield break;
            }




        }

        画面UIS.BET数入れ(BET数今);
        画面UIS.ラインランプONOFF(false);
        画面UIS.赤ライン.ラインオフ();
        スタートボタン = false;
        回転払い戻し動作中フラグ = false;
        キャビネットボタンS.ベットスタートのみ点灯();

        // A player who ends a spin at zero credit is refilled to 50.
        if (player.maney == 0)
        {
            player.maney = 50;
            画面UIS.クレジット入れ(player.maney);

        }

    }

    public bool ダブルテイクボタンデリ()
    {

        // Turns a one-frame key press into a lasting flag so the choice survives until the
        // coroutine reads it; T is checked first, and UI calls may already have set either flag.
        if (Input.GetKeyDown(KeyCode.T)|| Tボタン)
        {
            Tボタン = true;
            return true;
        }
        if (Input.GetKeyDown(KeyCode.D) || Dボタン)
        {
            Dボタン = true;
            return true;
        }
        return false;
    }


    public IEnumerator 強制出目回転()
    {
        // Test spin: the payout uses whatever BET数今 holds, which is not reset here, and a
        // double-up choice is only logged.
        画面やフラグリセット();
        回転払い戻し動作中フラグ = true;

        全回転();
        yield return new WaitForSeconds(2f);

        強制出目停止();
        yield return new WaitUntil(() => 回転中か() == false);



        当たり判定();  
        
        if (払戻金ありフラグ)
        {
            yield return new WaitUntil(ダブルテイクボタンデリ);

            UnityEngine.Debug.Log("ていくボタンON");

            if (Tボタン)
            {
                yield return new WaitUntil(() => Input.GetKey(KeyCode.Space) == false && Input.GetMouseButton(0) == false);

                画面UIS.赤ライン.ラインオフ();
                画面UIS.TorD画面消去();
                StartCoroutine("入金");

                yield return new WaitUntil(() => 入金処理中フラグ == false);
                画面UIS.WIN画像消去();
            }
            if (Dボタン)
            {
                UnityEngine.Debug.Log("ダブルアップ");
            }
        }

        画面UIS.赤ライン.ラインオフ();
        回転払い戻し動作中フラグ = false;
    }

    public IEnumerator 入金()
    {


        UnityEngine.Debug.Log("入金処理");

        入金処理中フラグ = true;

        float 処理スピード = 0;

        // The final total is fixed before counting, so the loop is only an animation and breaking
        // early still ends at the full amount. Example: 40 credits and a 25 win end at 65 even if
        // skipped at 50.
        int 結果合計数 = player.maney + 払戻金一時;


        // The per-credit delay shrinks with win size: up to 1000 waits 0.1 s each, up to 10000
        // waits 0.01 s, larger wins 0.0001 s.
        if (払戻金一時 > 0)
        {
            処理スピード = 0.1f;
        }
        if (払戻金一時 > 1000)
        {
            処理スピード = 0.01f;
        }
        if (払戻金一時 > 10000)
        {
            処理スピード = 0.0001f;
        }


        for (int i = 0; i < 払戻金一時; i++)
        {
            yield return new WaitForSeconds(処理スピード);

            player.maney++;

            効果音.音鳴らす(2);//ベット音
            画面UIS.クレジット入れ(player.maney);

            // Holding Space or the left button skips the rest of the count.
            if (UnityEngine.Input.GetKey(KeyCode.Space) || UnityEngine.Input.GetMouseButton(0))
            {
                break;
            }

        }

        player.maney = 結果合計数;
        画面UIS.クレジット入れ(player.maney);



        入金処理中フラグ = false;


    }




    public void 画面やフラグリセット()
    {
        // Clears per-spin screens, win amount, T/D choices and the idle wait; every spin path
        // calls this first.
        画面UIS.ゲームオーバー画面(false);
        画面UIS.WIN画像消去();
        画面UIS.スタートベット画面(false);
        払戻金ありフラグ = false;
        払戻金一時 = 0;
        Dボタン = false;
        Tボタン = false;
        便利.ウエイト時間リセット();
        待機中フラグ = false;
    }



    public void 当たり判定()
    {

        // Symbol count comes from the 絵柄一覧 enum; its values index arrays here, so they must run
        // from 0 upward without gaps.
        int リール絵柄の数 = System.Enum.GetNames(typeof(絵柄一覧)).Length;

        int モンスター数 = 0;
        int[] 絵柄個数配列 = new int[リール絵柄の数];

        for (int i = 0; i < リール絵柄の数; i++)
        {
            for (int t = 0; t < リールS.Length; t++)
            {
                //例えばi=0でリールS[t]の出目結果が一致ならカウント＋１

                if (i == (int)リールS[t].出目結果)
                {
                    絵柄個数配列[i]++;
                }
            }
        }

        // Monster acts as a wildcard: every symbol that shows at least once gets the monster count
        // added, which doubles the monster entry itself until it is corrected after the loop.
        // Example: symbol 3 on three reels and monster on two gives entry 3 = 5 and monster entry
        // 2.
        for (int y = 0; y < リール絵柄の数; y++)
        {
            各図柄個数表示[y] = 絵柄個数配列[y];
            モンスター数 = 絵柄個数配列[(int)絵柄一覧.モンスター];

            //図柄が出ていればモンスターの数を足す
            if (各図柄個数表示[y] != 0)
            {
                各図柄個数表示[y] += 絵柄個数配列[(int)絵柄一覧.モンスター];
            }
        }

        // Undoes the double count of the monster entry added in the loop.
        各図柄個数表示[(int)絵柄一覧.モンスター] -= モンスター数;



        // 払戻金計算 reads each count as an index into 出た数; with nine reels a count is at most 9.
        払戻金計算();

        //当たった数合わせて点滅させます

        当たり点滅();





    }

    public void 当たり点滅()
    {
        // Skips the first and last entries. Symbols from index 6 blink at a count of 3 or more,
        // those up to 5 need 4 or more, and every monster reel blinks with them.
        for (int i = 1; i < 各図柄個数表示.Length - 1; i++)
        {
            if (各図柄個数表示[i] >= 3)
            {
                if (i >= 6)
                {
                    for (int t = 0; t < リールS.Length; t++)
                    {
                        if ((int)リールS[t].出目結果 == i)
                        {
                            リールS[t].絵柄点滅();
                        }

                        if (リールS[t].出目結果 == 絵柄一覧.モンスター)

                        {
                            リールS[t].絵柄点滅();

                        }



                    }



                }
            }
            if (各図柄個数表示[i] >= 4)
            {

                if (i <= 5)
                {
                    for (int t = 0; t < リールS.Length; t++)
                    {
                        if ((int)リールS[t].出目結果 == i)
                        {
                            リールS[t].絵柄点滅();
                        }

                        if (リールS[t].出目結果 == 絵柄一覧.モンスター)

                        {
                            リールS[t].絵柄点滅();

                        }



                    }



                }
            }
        }
    }



    public int 並び判定小関数(int x, int y, int z)
    {
        // Local sum shadowing the field of the same name; the return value is this one line's
        // reward.
        int 払戻金一時 = 0;
        // Three equal symbols pay that symbol's 出た数[0] from 並び報酬一覧.
        if (リールS[x].出目結果 == リールS[y].出目結果 && リールS[y].出目結果 == リールS[z].出目結果)
        {

            払戻金一時 += データーS.並び報酬一覧[(int)リールS[x].出目結果].出た数[0];
            //0番の図柄は点滅させない

            if ((int)リールS[x].出目結果 != 0)
            {
                リールS[x].絵柄点滅();
                リールS[y].絵柄点滅();
                リールS[z].絵柄点滅();
            }



        }


        // A single monster in any of the three spots completes a pair of equal symbols in the
        // other two.
        if (リールS[x].出目結果 == 絵柄一覧.モンスター && リールS[y].出目結果 == リールS[z].出目結果)
        {
            払戻金一時 += データーS.並び報酬一覧[(int)リールS[y].出目結果].出た数[0];
            //0番の図柄は点滅させない

            if ((int)リールS[y].出目結果 != 0)
            {
                リールS[x].絵柄点滅();
                リールS[y].絵柄点滅();
                リールS[z].絵柄点滅();
            }



        }

        if (リールS[y].出目結果 == 絵柄一覧.モンスター && リールS[x].出目結果 == リールS[z].出目結果)
        {
            払戻金一時 += データーS.並び報酬一覧[(int)リールS[x].出目結果].出た数[0];
            //0番の図柄は点滅させない

            if ((int)リールS[x].出目結果 != 0)
            {
                リールS[x].絵柄点滅();
                リールS[y].絵柄点滅();
                リールS[z].絵柄点滅();
            }
        }
        if (リールS[z].出目結果 == 絵柄一覧.モンスター && リールS[x].出目結果 == リールS[y].出目結果)
        {
            払戻金一時 += データーS.並び報酬一覧[(int)リールS[x].出目結果].出た数[0];
            //0番の図柄は点滅させない

            if ((int)リールS[x].出目結果 != 0)
            {
                リールS[x].絵柄点滅();
                リールS[y].絵柄点滅();
                リールS[z].絵柄点滅();
            }
        }


        // Two monsters complete the line with whatever the third reel shows.
        if (リールS[x].出目結果 == 絵柄一覧.モンスター && リールS[y].出目結果 == 絵柄一覧.モンスター)
        {
            払戻金一時 += データーS.並び報酬一覧[(int)リールS[z].出目結果].出た数[0];
            //0番の図柄は点滅させない

            if ((int)リールS[z].出目結果 != 0)
            {
                リールS[x].絵柄点滅();
                リールS[y].絵柄点滅();
                リールS[z].絵柄点滅();
            }
        }
        if (リールS[x].出目結果 == 絵柄一覧.モンスター && リールS[z].出目結果 == 絵柄一覧.モンスター)
        {
            払戻金一時 += データーS.並び報酬一覧[(int)リールS[y].出目結果].出た数[0];
            //0番の図柄は点滅させない

            if ((int)リールS[y].出目結果 != 0)
            {
                リールS[x].絵柄点滅();
                リールS[y].絵柄点滅();
                リールS[z].絵柄点滅();
            }
        }
        if (リールS[y].出目結果 == 絵柄一覧.モンスター && リールS[z].出目結果 == 絵柄一覧.モンスター)
        {
            払戻金一時 += データーS.並び報酬一覧[(int)リールS[x].出目結果].出た数[0];
            //0番の図柄は点滅させない

            if ((int)リールS[x].出目結果 != 0)
            {
                リールS[x].絵柄点滅();
                リールS[y].絵柄点滅();
                リールS[z].絵柄点滅();
            }
        }


        //3つともモンスターだった場合は払い戻しを下げる処理

        if (リールS[x].出目結果 == 絵柄一覧.モンスター && リールS[y].出目結果 == 絵柄一覧.モンスター && リールS[z].出目結果 == 絵柄一覧.モンスター)
        {
            // Three monsters satisfy every branch above, each paying the monster reward, so the
            // line collects seven times its 出た数[0] before this deduction; a reward of 100 nets 700
            // - 600 = 100.
            払戻金一時 -= 600;

            リールS[x].絵柄点滅();
            リールS[y].絵柄点滅();
            リールS[z].絵柄点滅();


        }




        return 払戻金一時;
    }


    public int 並び当選判定()
    {

        int 払戻金一時 = 0;

        // Reels are read row by row as 0 1 2 / 3 4 5 / 6 7 8: three rows, three columns and both
        // diagonals.
        払戻金一時 += 並び判定小関数(0, 1, 2);
        払戻金一時 += 並び判定小関数(3, 4, 5);
        払戻金一時 += 並び判定小関数(6, 7, 8);
        払戻金一時 += 並び判定小関数(0, 3, 6);
        払戻金一時 += 並び判定小関数(1, 4, 7);
        払戻金一時 += 並び判定小関数(2, 5, 8);
        払戻金一時 += 並び判定小関数(0, 4, 8);
        払戻金一時 += 並び判定小関数(2, 4, 6);

        ライン払戻金一時 = 払戻金一時;

        //横ライン系
        if (並び判定小関数(0, 1, 2) != 0)
        {
            画面UIS.赤ライン.横一ON();
        }
        if (並び判定小関数(3, 4, 5) != 0)
        {
            画面UIS.赤ライン.横二ON();
        }
        if (並び判定小関数(6, 7, 8) != 0)
        {
            画面UIS.赤ライン.横三ON();
        }

        //縦ライン系
        if (並び判定小関数(0, 3, 6) != 0)
        {
            画面UIS.赤ライン.縦左ON();
        }
        if (並び判定小関数(1, 4, 7) != 0)
        {
            画面UIS.赤ライン.縦中ON();
        }
        if (並び判定小関数(2, 5, 8) != 0)
        {
            画面UIS.赤ライン.縦右ON();
        }


        //斜めライン系
        if (並び判定小関数(0, 4, 8) != 0)
        {
            画面UIS.赤ライン.左上右下ON();
        }
        if (並び判定小関数(2, 4, 6) != 0)
        {
            画面UIS.赤ライン.左下右上ON();
        }


        return 払戻金一時;



    }



    public void 払戻金計算()
    {
        //図柄払戻



        int 払戻金一時 = 0;
        for (int i = 0; i < 各図柄個数表示.Length; i++)
        {
            // Symbol-count pay: for each symbol, its 出た数 entry at its wildcard-adjusted count.
            払戻金一時 += データーS.図柄番号[i].出た数[各図柄個数表示[i]];
        }

        図柄払戻金一時 = 払戻金一時;//デバッグ用


        //並び当選判定
        払戻金一時 += 並び当選判定();


        //ベット数を掛ける
        払戻金一時 *= BET数今;
        // Example: symbol pay 5 plus line pay 10 at bet 3 shows 45.
        画面UIS.WIN枚数表示(払戻金一時);



        //払戻金が０ならゲームオーバー画像を出す
        if (払戻金一時 == 0)
        {
            // A zero win leaves 払戻金ありフラグ false and the field at zero, so 通常回転 skips the
            // take/double-up step.
            画面UIS.ゲームオーバー画面(true);//配当無しの場合に出てくる
            return;
        }

        //配当結果渡して払戻金の有無にフラグ込めて渡す

        this.払戻金一時 = 払戻金一時;
        払戻金ありフラグ = true;





    }

    public void ダブルアップシーン遷移()
    {
        // Static, so the doubleup scene can read the win after this scene is unloaded.
        WIN数スタ = 払戻金一時;


        // The scene named doubleup must be in the build's scene list.
        SceneManager.LoadScene("doubleup");
    }


    public void リール全初期配置()
    {
        // Reel i is set to リール回転結果[i]; that array has nine slots.
        for (int i = 0; i < リールS.Length; i++)
        {
            //指定した絵柄番号にスロットを合わせる

            リールS[i].初期絵柄番号割り振り(リール回転結果[i]);
        }


    }



    public void 回転結果取得()
    {
        for (int i = 0; i < リールS.Length; i++)
        {
            // Reads each reel's current strip index into the static array.
            リール回転結果[i] = リールS[i].現在リール番号は何番か();

        }

        //表示用に

        リール回転結果表示用 = リール回転結果;
    }


    //外部からの入力用

    public void ダブルアップ選択()
    {
        // UI entry points: each only sets a flag that Update or a waiting coroutine consumes.
        Dボタン = true;
    }
    public void テイクコイン選択()
    {
        Tボタン = true;
    }
    public void ベット選択()
    {
        ベット1ボタン = true;
    }
    public void スタート選択()
    {
        スタートボタン = true;
    }





    //画面タッチ判定


    public void 画面システム()
    {
    }
    public void 画面クリックスタートボタン()
    {
        if (Input.GetMouseButtonDown(1))//マウス右が押された判定ならストップ
        {
            return;
        }

        // Only a left press in this same frame counts as start.
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            スタート選択();

            return;
        }
    }

    public void マウス左クリックチェックスタートtrue()
    {
        //左クリック処理
        if (Input.GetMouseButtonDown(0))
        {
            スタート選択();



        }

    }



    //自動モードボタン等

    public void 自動モードボタン(int x)
    {
        // Setting auto mode also shows 自動オブ, whatever value is chosen.
        player.AutoMode = x;
        メニューS.画面数値更新();
        自動オブ.SetActive(true);
    }
    public void ボタンキャンセル()
    {
        // Drops pending start and take/double-up choices that have not been consumed yet.
        スタートボタン = false;
        Dボタン = false;
        Tボタン = false;
    }
    //キャビネットボタン切り替え
    public void キャビネットボタン(int x)
    {
        // 0 shows the cabinet buttons; any other value hides them.
        player.cavbotan = x;
        メニューS.画面数値更新();
        if (player.cavbotan == 0)
        {
            //オブジェクト起こすだけ
            キャビネットボタンONOFF(true);
            return;
        }

        キャビネットボタンONOFF(false);


    }
    public void キャビネットボタンONOFF(bool x)
    {
        キャビネットボタンオブ.SetActive(x);
    }



    //ビック
    public void ビックフラグ判定()
    {
        // 1 in ビック確率 sets ビックフラグ; within that, 1 in 6 also plays sound 8 and the flash. A miss
        // leaves an earlier true flag untouched.
        if (UnityEngine.Random.Range(0, ビック確率) == 0)
        {

            if (UnityEngine.Random.Range(0, 6) == 0)
            {
                効果音.音鳴らす(8);
                StartCoroutine("ビック演出");

            }

            ビックフラグ = true;
            return;
        }

    }

    public IEnumerator ビック演出()
    {
        // Two blinks of 0.1 s on and 0.1 s off.
        ビック点滅オブ.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        ビック点滅オブ.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        ビック点滅オブ.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        ビック点滅オブ.SetActive(false);
        yield return new WaitForSeconds(0.1f);
    }






    //ビックモード
    public IEnumerator ビックモード()
    {
        int ビック回数 = 0;
        int 払戻金合計 = 0;
        int 今回払戻金 = 0;

        // The starting target equals current credit, so the final assignment after the loop leaves
        // credits unchanged if nothing paid.
        入金結果先行 = player.maney;
        ビックモード中 = true;


        画面やフラグリセット();
        回転払い戻し動作中フラグ = true;
        画面UIS.ラインランプONOFF(true);
        効果音.音鳴らす(0);//回転開始
        yield return new WaitForSeconds(0.2f);
        全回転();

        画面UIS.グッドラック画面(true);

        //ビッグボーナスを入れて止まる
        yield return new WaitForSeconds(2f);
        画面UIS.グッドラック画面(false);

        for (int i = 0; i < 9; i++)
        {
            // Every reel stops at strip index 13, so each strip needs more than 13 entries; the
            // middle reel stays there for the rest of the mode.
            リールS[i].リール番号指定停止(13);
        }

        yield return new WaitUntil(() => 回転中か() == false);
        画面UIS.コングラテキストONOFF(true);
        効果音.音鳴らす(7);

        スタートボタン = false;
        キャビネットボタンS.ボタン全消灯();
        キャビネットボタンS.ボーナス数ランプ点灯ONOFF(true);
        キャビネットボタンS.ボーナス数字入れ(0);

        //スタートだけ光らせる
        キャビネットボタンS.スタートランプのみ点灯();




        // GetKey, not GetKeyDown: holding Space passes this wait at once.
        yield return new WaitUntil(() => UnityEngine.Input.GetKey(KeyCode.Space) || スタートボタン);

        キャビネットボタンS.ボタン全消灯();



        画面UIS.ビックボーナス文字ONOFF(true);
        画面UIS.ビック払い戻し額入れ(払戻金合計);
        画面UIS.コングラテキストONOFF(false);
        画面UIS.ネクストボタンONOFF(false);

        //ベットを一度代入する
        int ベット数今一時 = BET数今;

        // Bet forced to 1 so the count spin's pay, multiplied by BET数今, equals the number of bonus
        // games; the real bet is restored afterwards.
        BET数今 = 1;
        効果音.音鳴らす(2);//ベット音
        画面UIS.BET数入れ(BET数今);



        //全回転
        リセット回転前();

        // Reel 4, the centre, does not spin in bonus games.
        全回転真ん中以外();

        yield return new WaitForSeconds(4f);

        全停止真ん中以外();

        // One frame passes before 回転中か is polled.
        yield return null;
        yield return new WaitUntil(() => 回転中か() == false);

        当たり結果を表示版に代入();
        当たり点滅();

        // Example: a raw pay of 12 gives 12 games; anything under 5, including 0, gives 5.
        ビック回数 = 払戻金計算A();

        if (ビック回数 < 5)
        {
            //最低でも５回にする
            ビック回数 = 5;
        }


        画面UIS.ビックボーナスカウント文字ONOFF(false);
        画面UIS.ビックボーナス数文字ONOFF(true);
        画面UIS.ビックボーナス数入れ(ビック回数);
        キャビネットボタンS.ボーナス数字入れ(ビック回数);


        画面UIS.ネクストボタンONOFF(true);


        スタートボタン = false;
        キャビネットボタンS.ボタン全消灯();
        キャビネットボタンS.スタートランプのみ点灯();

        yield return new WaitUntil(() => UnityEngine.Input.GetKey(KeyCode.Space) || スタートボタン);
        キャビネットボタンS.ボタン全消灯();


        リセット回転後();

        //BGMは通常に戻す
        音楽S.BGM再生(0);

        画面UIS.ネクストボタンONOFF(false);

        BET数今 = ベット数今一時;
        効果音.音鳴らす(2);//ベット音
        画面UIS.BET数入れ(BET数今);

        // Bonus games run back to back with no start press; the displayed remainder counts down
        // from ビック回数 - 1 to 0.
        for (int i = 1; i <= ビック回数; i++)
        {
            画面UIS.ビックボーナス数入れ(ビック回数 - i);
            キャビネットボタンS.ボーナス数字入れ(ビック回数 - i);

            リセット回転前();
            CG.レベルチェックCG表示();
            全回転真ん中以外();
            // The stop is requested right after the start, so each bonus spin is short.
            全停止真ん中以外();
            yield return null;

            yield return new WaitUntil(() => 回転中か() == false);

            当たり結果を表示版に代入();
            当たり点滅();


            Debug.Log(払戻金計算A());
            // The reels have not moved since the logged call, so this returns the same value.
            今回払戻金 = 払戻金計算A();

            払戻金合計 += 今回払戻金;

            if (今回払戻金 > 0)
            {
                画面UIS.ビックボーナス一時出現();
                画面UIS.ビックボーナス払い戻し一時入れ(今回払戻金);
                キャビネットボタンS.キャビネット数字入れ(今回払戻金);
            }

            画面UIS.ビック払い戻し額入れ(払戻金合計);


            // A count still running from an earlier game is cut short only if this game pays:
            // credits jump to its target, then a new count starts from there. Example: 100
            // credits, earlier win 30 (target 130) at 112 when a 20 win arrives gives 130, then
            // target 150. A zero-paying game lets the old count finish.
            if (入金処理中フラグ)
            {
                if (今回払戻金 != 0)
                {
                    StopCoroutine("ビック入金");
                    player.maney = 入金結果先行;
                    画面UIS.クレジット入れ(player.maney);
                    ビック払戻金一時 = 今回払戻金;

                    StartCoroutine("ビック入金");



                }

            }
            else
            {
                // With no count running, ビック入金 is started even for 0, where it exits at once.
                ビック払戻金一時 = 今回払戻金;

                StartCoroutine("ビック入金");
            }






            // One second per bonus game before the next spin.
            yield return new WaitForSeconds(1f);
            キャビネットボタンS.キャビネット数字入れ(払戻金合計);

            リセット回転後();

        }



        音楽S.BGMフェード停止();

        yield return new WaitForSeconds(2f);//２秒ウエイトして異常入金を防ぐ
        ビックフラグ = false;

        ビックモード中 = false;
        画面UIS.ビックボーナス文字ONOFF(false);
        画面UIS.ビックボーナス数文字ONOFF(false);
        画面UIS.ビックボーナスカウント文字ONOFF(true);



        //ビック入金が実行されていたら止めて、入金結果を反映する
        StopCoroutine("ビック入金");
        // Setting the target directly means a count cut short still credits its full amount.
        player.maney = 入金結果先行;

        画面UIS.クレジット入れ(player.maney);

        //後始末
        スタートボタン = false;

        // BET数一つ前 still holds the old bet, so the next start re-bets it.
        BET数今 = 0;
        キャビネットボタンS.ベットスタートのみ点灯();
        画面UIS.BET数入れ(BET数今);
        キャビネットボタンS.キャビネット数字入れ(0);
        キャビネットボタンS.ボーナス数ランプ点灯ONOFF(false);


        //ビック終了後に強制セーブ
        セーブシステムS.強制セーブ();


        yield return null;

    }

    public int 払戻金計算A()
    {
        //図柄払戻

        int 払戻金一時 = 0;
        // Same pay formula as 払戻金計算 but only returns the amount: no WIN display, game-over screen,
        // field or flag; line blinking and red lines still happen through 並び当選判定.
        for (int i = 0; i < 各図柄個数表示.Length; i++)
        {
            払戻金一時 += データーS.図柄番号[i].出た数[各図柄個数表示[i]];
        }

        図柄払戻金一時 = 払戻金一時;//デバッグ用


        //並び当選判定
        払戻金一時 += 並び当選判定();


        //ベット数を掛ける
        払戻金一時 *= BET数今;

        return 払戻金一時;

    }
    public void 当たり結果を表示版に代入()
    {

        // Same counting and monster-wildcard step as 当たり判定, without payout or blinking; callers
        // run 当たり点滅 themselves.
        int リール絵柄の数 = System.Enum.GetNames(typeof(絵柄一覧)).Length;

        int モンスター数 = 0;
        int[] 絵柄個数配列 = new int[リール絵柄の数];

        for (int i = 0; i < リール絵柄の数; i++)
        {
            for (int t = 0; t < リールS.Length; t++)
            {
                //例えばi=0でリールS[t]の出目結果が一致ならカウント＋１

                if (i == (int)リールS[t].出目結果)
                {
                    絵柄個数配列[i]++;
                }
            }
        }

        for (int y = 0; y < リール絵柄の数; y++)
        {
            各図柄個数表示[y] = 絵柄個数配列[y];
            モンスター数 = 絵柄個数配列[(int)絵柄一覧.モンスター];

            //図柄が出ていればモンスターの数を足す
            if (各図柄個数表示[y] != 0)
            {
                各図柄個数表示[y] += 絵柄個数配列[(int)絵柄一覧.モンスター];
            }
        }

        各図柄個数表示[(int)絵柄一覧.モンスター] -= モンスター数;

    }

    public void 全回転真ん中以外()
    {
        for (int i = 0; i < 9; i++)
        {
            // Index 4 is the centre reel and is skipped.
            if (i != 4)
            {
                リールS[i].回転開始();
            }
        }
    }
    public void 全停止真ん中以外()
    {
        for (int i = 0; i < 9; i++)
        {
            if (i != 4)
            {
                リールS[i].リール番号指定停止(Random.Range(0, リールS[0].リール配置.Length));
            }
        }
    }

    public void ビック回転()
    {
        // Starts and immediately requests random stops for the eight outer reels.
        全回転真ん中以外();
        全停止真ん中以外();
    }


    public void リセット回転前()
    {
        // Spin-start part of 通常回転 without bet, sound or trial handling.
        画面やフラグリセット();
        回転払い戻し動作中フラグ = true;
        画面UIS.ラインランプONOFF(true);
    }
    public void リセット回転後()
    {
        // Spin-end part of 通常回転, without lamp changes or the zero-credit refill.
        画面UIS.BET数入れ(BET数今);
        画面UIS.ラインランプONOFF(false);
        画面UIS.赤ライン.ラインオフ();
        スタートボタン = false;
        回転払い戻し動作中フラグ = false;
    }


    public IEnumerator ビック入金()
    {
        // Zero pay clears the flag and ends without counting.
        if (ビック払戻金一時 == 0)
        {
            入金処理中フラグ = false;
            yield break;
        }

        入金処理中フラグ = true;

        // The target is fixed before counting so ビックモード can jump straight to it after stopping
        // this coroutine; 200 credits and a 35 pay target 235.
        float 処理スピード = 0.01f;


        //ビック払戻金一時には今回入金する内容だけが入ってる
        入金結果先行 = player.maney + ビック払戻金一時;



        // Fixed 0.01 s per credit with no skip key, unlike 入金.
        for (int i = 0; i < ビック払戻金一時; i++)
        {
            yield return new WaitForSeconds(処理スピード);

            player.maney++;



            効果音.音鳴らす(2);//ベット音
            画面UIS.クレジット入れ(player.maney);

        }
        player.maney = 入金結果先行;
        画面UIS.クレジット入れ(player.maney);


        入金処理中フラグ = false;
    }
}
