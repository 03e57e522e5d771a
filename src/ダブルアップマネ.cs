/*
 * Runs the big-or-small double-up game. Start caps the heroine level, restores the seven-card
 * history kept in the static ラストセブンデーター, deals five target cards that clash with neither that
 * history nor each other, draws them, fills the payout table, and then starts the coroutine
 * カード当て待ち. That coroutine walks through up to five cards. For each card it waits on button flags,
 * which are set either by the UI methods or by the B/S/T/D keys, and then judges the guess. A win
 * doubles the payout and offers double or take. Taking, or winning the fifth card, counts the
 * coins into credit, while a loss pays nothing. Every ending pushes the current card into the
 * history, force-saves and loads "SampleScene" after three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class ダブルアップマネ : MonoBehaviour
{
    //音効果
    public 音BGM 効果音;

    //CGセット
    public CG表示ダブルアップ CG表示ダブS;

    //ダブルアップセットスクリプト
    public セーブシステム セーブシステムS;
    //7データーセットスクリプト
    public int[] セブンデーターチェック;
    //当てるカード5枚を伝達先として保存
    public int[] 当てるカード;
    //当てるカード5枚にスクリプトをセットする用
    public トランプスクリプト[] 当てるカード5枚;
    //7枚分のラストデーターにスクリプトをセットする用
    public トランプスクリプト[] セブンデーターカード7枚;
    //1位置でのダブルアップの払い戻し金額一覧データー
    public int[] WINダブルアップ払い戻し額データー;
    //何枚目を当てるかを格納する
    public int 現在当てカード何枚目;

    //現在の払い戻し枚数セットする
    public int 現在WIN枚数;

    //スロットの最大ベット枚数を代入する。
    public int WIN基本数;

    //ビッグを押した場合Trueに
    public bool Bボタン;
    //スモールを押した場合Trueに
    public bool Sボタン;
    //テイクコインを押した場合Trueに
    public bool Tボタン;
    //ダブルアップを押した場合Trueに
    public bool Dボタン;

    //テイクコイン済みの場合true
    public bool テイクコインフラグ;

    //コイン入金中にスロットが押されないようにするためのフラグ
    public bool 入金処理中フラグ;

    //ボーナスカードが出る確率を設定する
    public int ボーナスカード出現確率;

    //UIスクリプトを格納ようのスクリプト用意
    public UIダブルアップ ダブUIS;

    //システム用「本体の」を参照する
    public メニュー メニューS;
    public 自動モード 自動S;

    //キャビ用
    public ボタン キャビネットボタンS;
    public GameObject キャビネットボタンオブ;

    //データ格納用
    public static int[] ラストセブンデーター = new int[7] { 0, 0, 0, 0, 0, 0, 0 };

    //テスト
    public int テスト;
    void Start()
    {
        効果音 = GameObject.FindGameObjectWithTag("BGM").GetComponent<音BGM>();
        // Clamps the level so 画像更新 gets a valid index. For example, with 5 entries in DUCGデーター, a
        // level of 7 becomes 4.
        if (本体.player.levelhime > CG表示ダブS.DUCGデーター.Length - 1)
        {
            本体.player.levelhime = CG表示ダブS.DUCGデーター.Length - 1;
        }
        CG表示ダブS.画像更新(本体.player.levelhime);
        //オート中ならオート画面起動
        if (本体.player.AutoMode == 3)
        {
            自動S.gameObject.SetActive(true);
        }
        //キャビネット
        if (本体.player.cavbotan == 0)
        {
            キャビネットボタンONOFF(true);
        }
        else
        {
            キャビネットボタンONOFF(false);
        }

        //ダブルアップで使用する配列を前回のラストカードから保存したデーターを格納する。
        セブンデーターチェック代入();

        //カードをあらかじめ5枚決めておく
        カード5枚引く();

        //トランプ画像をそれぞれのカードに貼り付ける
        トランプ画像描写();


        //払い戻し額をUIに反映させる
        初期代入();
        StartCoroutine("カード当て待ち");
    }
    void Update()
    {

    }
    //ダブルアップ用のキー設定用
    public void ビッグ選択()
    {
        Bボタン = true;
        Sボタン = false;
    }
    public void スモール選択()
    {
        Sボタン = true;
        Bボタン = false;
    }
    public void ダブルアップ選択()
    {
        Dボタン = true;
    }
    public void テイクコイン選択()
    {
        Tボタン = true;
    }

    //ダブルアップでがんばった数をUIに反映させる
    public void ダブルアップ5払い戻し表示()
    {
        // Entry i holds the payout after winning card i. For example, WIN基本数 10 gives 20, 40, 80,
        // 160 and 320.
        int 払い戻し額 = WIN基本数;
        for (int i = 0; i < 5; i++)
        {

            払い戻し額 *= 2;
            WINダブルアップ払い戻し額データー[i] = 払い戻し額;
            ダブUIS.WIN数数字入れ(i, 払い戻し額);
        }
    }
    //ダブルアップ入場時にチェックする数値代入
    public void セブンデーターチェック代入()
    {
        //前回プレイ時にダブルアップのカードのデーターを初期化してなかった場合は強制リセットをする
        if (ラストセブンデーター[0] == 0 && ラストセブンデーター[1] == 0)
        {
            for (int i = 0; i < 7; i++)
            {

                // Range with int arguments excludes the upper bound, so the serial is between 0
                // and 53. On a duplicate, i-- followed by the loop's i++ rerolls the same slot.
                ラストセブンデーター[i] = UnityEngine.Random.Range(0, 54);
                //ダブり防止処理後ろにしか参照しないように
                for (int j = i - 1; j >= 0; j--)
                {
                    if (ラストセブンデーター[i] == ラストセブンデーター[j])
                    {
                        i--;
                        Debug.Log("ダブり");
                        break;
                    }
                }
            }
        }
        //初期データーを代入
        for (int i = 0; i < 7; i++)
        {
            セブンデーターチェック[i] = ラストセブンデーター[i];
        }
    }

    //トランプカードを引く
    public void カード5枚引く()
    {
        for (int i = 0; i < 5; i++)
        {
            bool セブンとダブり =false;
            // Rerolls with the i-- trick until the card matches neither the seven history cards
            // nor an earlier target card.
            当てるカード[i] = UnityEngine.Random.Range(0, 54);

            for (int h = 6; h >=0; h--)
            {
                if (当てるカード[i] == ラストセブンデーター[h])
                {
                    i--;
                    Debug.Log("7とのダブり");
                    セブンとダブり = true;
                    break;
                }

            }
            //このカード前からでてたら初めからやり直し防止
            if (!セブンとダブり)
            {
                //ダブり防止処理
                for (int j = i - 1; j >= 0; j--)
                {
                    if (当てるカード[i] == 当てるカード[j])
                    {
                        i--;
                        Debug.Log("ダブり");
                        break;
                    }
                }
            }
        }
        ボーナスカード出現(ボーナスカード出現確率);
    }
    /// <summary>
    /// Each card is shown face up on its own with a chance of 1 in 出現確率, since Range(0, n) yields 0
    /// to n-1. With 出現確率 set to 4, each card has a 25% chance.
    /// </summary>
    public void ボーナスカード出現(int 出現確率)
    {

        for (int i = 0; i < 当てるカード5枚.Length; i++)
        {
            int t = UnityEngine.Random.Range(0,出現確率);
            if (t == 0)
            {
                //カードのフレーム内にJOKERが入ってたのをボーナスカードとして表にして使います。
                当てるカード5枚[i].カード表にする();
            }
        }
    }

    //カード毎のダブルアップに挑戦させる用処理
    public IEnumerator カード当て待ち()
    {

        // The payout is indexed by i, while the card is indexed by 現在当てカード何枚目. The two stay in
        // step only if the counter starts at 0 and rises once per double-up.
        for (int i = 0; i < 5; i++)
        {
            ダブUIS.払い戻し回数点滅(現在当てカード何枚目);
            ダブUIS.上部表示全削除();
            ダブUIS.BorS表示上部(true);
            ダブUIS.BorS表示(true);
            ダブUIS.TorD表示(false);


            キャビネットボタンS.ビックスモールのみ点灯();
            // Resumes once ビッグスモールボタンデリ sees a key press or a flag set by ビッグ選択 or スモール選択.
            yield return new WaitUntil(ビッグスモールボタンデリ);
            キャビネットボタンS.ボタン全消灯();
            if (当たり外れ判定(現在当てカード何枚目))
            {
                効果音.音鳴らす(3);
                本体.player.levelhime++;
                CG表示ダブS.画像更新(本体.player.levelhime);
                ダブUIS.WIN枚数入力(WINダブルアップ払い戻し額データー[i]);
                現在WIN枚数 = WINダブルアップ払い戻し額データー[i];
                キャビネットボタンS.キャビネット数字入れ(現在WIN枚数);
                ダブUIS.BorS表示(false);
                yield return new WaitForSeconds(1f);
                ダブUIS.TorD表示(true);
                //テイクコインしか見れない
                if (現在当てカード何枚目 == 4)
                {
                    ダブUIS.TorD表示(false);
                    // Waits for Space and the mouse button to be released, because 入金ダブルアップ stops
                    // its count-up as soon as either is held.
                    yield return new WaitUntil(() => !Input.GetKey(KeyCode.Space) && !Input.GetMouseButton(0));
                    StartCoroutine("入金ダブルアップ");
                    // Blocks until 入金ダブルアップ clears its flag, so the save and the scene change
                    // happen only after the credit total is final.
                    yield return new WaitUntil(() => !入金処理中フラグ);
                    テイクコイン終了処理();
                    yield break;
                }
                //キャビネット表示をダブルアップのみにする
                キャビネットボタンS.ダブルテイクのみ点灯();
               //ダブルアップボタンの押されるのを待つ
                yield return new WaitUntil(ダブルテイクボタンデリ);
                キャビネットボタンS.ボタン全消灯();
                //各ボタンの処理後更に待つ
                ダブルアップテイクコイン処理();
                //ボタンの条件をクリアできた場合更に待つ

                if (テイクコインフラグ == true)
                {
                    ダブUIS.TorD表示(false);
                    yield return new WaitUntil(() => !Input.GetKey(KeyCode.Space) && !Input.GetMouseButton(0));
                    StartCoroutine("入金ダブルアップ");
                    yield return new WaitUntil(() => !入金処理中フラグ);
                    テイクコイン終了処理();
                    yield break;

                }
            }
            else
            {
                効果音.音鳴らす(4);
                ハズレ終了処理();
                yield break;
            }
        }

    }
    //ダブルアップかテイクコインかの判定
    public void ダブルアップテイクコイン処理()
    {
        // Double is checked first and clears T. So if both flags are set, the game doubles up
        // instead of taking.
        if (Dボタン)
        {
            次のカードへ();
            現在当てカード何枚目++;
            Tボタン = false;
            Dボタン = false;
        }
        if (Tボタン)
        {
            テイクコインフラグ = true;
        }
    }
    //また次の新たなカードで挑戦する際の自分が当てたカードの格納処理
    public void 次のカードへ()
    {
        // Shifts the history down by one, dropping the oldest card at index 6, and puts the card
        // just won at index 0. The card object is then hidden and every card is redrawn.
        ラストセブンデーター[6] = ラストセブンデーター[5];
        ラストセブンデーター[5] = ラストセブンデーター[4];
        ラストセブンデーター[4] = ラストセブンデーター[3];
        ラストセブンデーター[3] = ラストセブンデーター[2];
        ラストセブンデーター[2] = ラストセブンデーター[1];
        ラストセブンデーター[1] = ラストセブンデーター[0];

        //奪うカードアップして7（数値として）を格納する
        ラストセブンデーター[0] = 当てるカード[現在当てカード何枚目];
        for (int i = 0; i < 7; i++)
        {
            セブンデーターチェック[i] = ラストセブンデーター[i];
        }

        当てるカード5枚[現在当てカード何枚目].オブジェクト消す();
        トランプ画像描写();
    }
    /// <summary>
    /// The same history shift without any visual change. The ending routines call it so the final
    /// card, won or lost, is in the history when the save runs.
    /// </summary>
    public void 次のカードへデーターのみ()
    {
        ラストセブンデーター[6] = ラストセブンデーター[5];
        ラストセブンデーター[5] = ラストセブンデーター[4];
        ラストセブンデーター[4] = ラストセブンデーター[3];
        ラストセブンデーター[3] = ラストセブンデーター[2];
        ラストセブンデーター[2] = ラストセブンデーター[1];
        ラストセブンデーター[1] = ラストセブンデーター[0];

        ラストセブンデーター[0] = 当てるカード[現在当てカード何枚目];
        for (int i = 0; i < 7; i++)
        {
            セブンデーターチェック[i] = ラストセブンデーター[i];
        }
    }
    //当たり外れの判定処理後旗を返す
    public bool 当たり外れ判定(int 何枚目)
    {
        bool 当たり = false;
        ダブUIS.BorS表示上部(false);
        ダブUIS.上部表示全削除();
        if (Bボタン)
        {
            // Big wins on a rank of 7 or higher, or on the joker (rank 0). Small wins on a rank of
            // 7 or lower. A 7 therefore wins either way and shows the なな label.
            if (当てるカード5枚[何枚目].トランプ数字 >= 7 || 当てるカード5枚[何枚目].トランプ数字 == 0)
            {
                ダブUIS.WIN表示(true);
                ダブUIS.LOSE表示(false);
                if (当てるカード5枚[何枚目].トランプ数字 == 7)
                {
                    ダブUIS.なな文字表示(true);
                }
                else
                {
                    ダブUIS.BIG表示(true);
                }
                当たり = true;
            }
            else
            {
                ダブUIS.LOSE表示(true);
                ダブUIS.WIN表示(false);
                ダブUIS.SMALL表示(true);
                当たり = false;
            }
        }
        if (Sボタン)
        {
            if (当てるカード5枚[何枚目].トランプ数字 <= 7 || 当てるカード5枚[何枚目].トランプ数字 == 0)
            {

                ダブUIS.WIN表示(true);
                ダブUIS.LOSE表示(false);
                if (当てるカード5枚[何枚目].トランプ数字 == 7)
                {
                    ダブUIS.なな文字表示(true);
                }
                else
                {
                    ダブUIS.SMALL表示(true);
                }
                当たり = true;
            }
            else
            {
                ダブUIS.LOSE表示(true);
                ダブUIS.WIN表示(false);
                ダブUIS.BIG表示(true);
                当たり = false;
            }
        }
        // The card is revealed only after judging. Both choice flags are cleared so the next
        // WaitUntil needs fresh input.
        当てるカード5枚[何枚目].カード表にする();
        トランプ画像描写();
        Bボタン = false;
        Sボタン = false;
        return 当たり;
    }
    //カード5枚にトランプ画像を張り付けをする
    public void トランプ画像描写()
    {
        //カード裏か表かは基本カード表にする条件をクリアさせないかぎり裏画像の指定番号なだけでで常にトランプ数字設定するだけでOK
        for (int i = 0; i < 5; i++)
        {
            // Each target card shows its face or back according to its own flag. カード表にする only sets
            // that flag, so this redraw is what changes the image.
            当てるカード5枚[i].カード設定番号指定(当てるカード[i]);
        }

        for (int i = 0; i < 7; i++)
        {
            // History cards are always forced face up before they are drawn.
            セブンデーターカード7枚[i].カード表にする();
            セブンデーターカード7枚[i].カード設定番号指定(ラストセブンデーター[i]);
        }
    }
    /// <summary>
    /// A key press also sets the matching flag, so 当たり外れ判定 sees the choice. If both apply, B is
    /// checked first and wins.
    /// </summary>
    public bool ビッグスモールボタンデリ()
    {
        if (Input.GetKeyDown(KeyCode.B) || Bボタン)
        {
            Bボタン = true;
            return true;
        }
        if (Input.GetKeyDown(KeyCode.S) || Sボタン)
        {
            Sボタン = true;
            return true;
        }
        return false;
    }
    public bool ダブルテイクボタンデリ()
    {
        if (Input.GetKeyDown(KeyCode.T) || Tボタン)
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

    //何枚目かのint引くを渡して代入する
    public void 何枚目か(int x)
    {
        現在当てカード何枚目 = x;
    }
    public void ハズレ終了処理()
    {
        ダブUIS.払い戻し回数全点滅停止();
        ダブUIS.WIN枚数入力(0);
        キャビネットボタンS.キャビネット数字入れ(0);
        ダブUIS.BorS表示(false);
        次のカードへデーターのみ();
        セーブシステムS.強制セーブ();
        Invoke("スロシーン遷移", 3f);
    }
    public void テイクコイン終了処理()
    {
        ダブUIS.TorD表示(false);
        次のカードへデーターのみ();
        セーブシステムS.強制セーブ();
        Invoke("スロシーン遷移", 3f);
    }

    //ダブルアップ用の初期代入処理
    public void 初期代入()
    {
        // The base payout comes from the static 本体.WIN数スタ, and the payout table is built from it.
        WIN基本数 = 本体.WIN数スタ;
        //主人公パラメータから情報を代入する
        ダブUIS.クレジット入れ(本体.player.maney);


        ダブルアップ5払い戻し表示();
        ダブUIS.WIN枚数入力(0);
        ダブUIS.WIN基本数左枚数入力(WIN基本数);
    }
    //スロシーンに移動する
    public void スロシーン遷移()
    {
        SceneManager.LoadScene("SampleScene");
    }
    //ダブルアップでゲットした枚数分の回す処理を入れる
    public IEnumerator 入金ダブルアップ()
    {
        // Adds one coin per wait: 0.1 s each, or 0.01 s when the win is over 1000. A win of 0
        // skips the loop entirely.
        Debug.Log("入金処理");
        入金処理中フラグ = true;
        float 処理スピード = 0;
        //コイン数のみ加算する用の一時変数として用意
        int 結果合計数;
        // The total is fixed up front, so cutting the count short still pays in full. For example,
        // 100 credits plus a 320 win gives 420 either way.
        結果合計数 = 本体.player.maney + 現在WIN枚数;
        if (現在WIN枚数 > 0)
        {
            処理スピード = 0.1f;
        }
        if (現在WIN枚数 > 1000)
        {
            処理スピード = 0.01f;
        }
        //スタートボタンの回数分の処理
        for (int i = 0; i < 現在WIN枚数; i++)
        {
            yield return new WaitForSeconds(処理スピード);
            本体.player.maney++;
            効果音.音鳴らす(2);
            ダブUIS.クレジット入れ(本体.player.maney);
            //何かボタンが押されたから止める
            if (Input.GetKey(KeyCode.Space) || Input.GetMouseButton(0))
            {
                break;
            }
        }
        本体.player.maney = 結果合計数;
        ダブUIS.クレジット入れ(本体.player.maney);
        入金処理中フラグ = false;
    }
    //自動ボタンを押された
    public void 自動モードボタン(int x)
    {

        // Stores the auto mode, shows the auto screen and refreshes the menu's arrows.
        本体.player.AutoMode = x;
        自動S.gameObject.SetActive(true);
        メニューS.画面数値更新();

    }
    //ボタンのフラグを消しなければならない状況に状態のキャンセル
        public void ボタンキャンセル()
    {
        Bボタン = false;
        Sボタン = false;
        Tボタン = false;
        Dボタン = false;
    }

    public void キャビネットボタン(int x)
    {
        // The cabinet buttons are shown only when cavbotan is 0. The menu is refreshed so its
        // arrow matches.
        本体.player.cavbotan = x;
        メニューS.画面数値更新();
        if (本体.player.cavbotan == 0)
        {
            キャビネットボタンONOFF(true);
        }
        else
        {
            キャビネットボタンONOFF(false);
        }
    }
    public void キャビネットボタンONOFF(bool x)
    {
        キャビネットボタンオブ.SetActive(x);
    }
}
