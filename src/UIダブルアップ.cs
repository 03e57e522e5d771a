/*
 * Display layer for the double-up screen. Thin setters write numbers into TextMeshPro labels and
 * toggle the WIN, LOSE, BIG, SMALL and other marker objects. A set of animators blinks the current
 * payout step.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIダブルアップ : MonoBehaviour {
    //中標
    public TMPro.TextMeshProUGUI クレジット金額;
    public TMPro.TextMeshProUGUI[] WIN5数;

    public TMPro.TextMeshProUGUI WIN枚数;
    public TMPro.TextMeshProUGUI WIN基本数左表示;

    //上標
    public GameObject BorSオブ;
    public GameObject TorDオブ;

    public GameObject BorS上部オブ;

    public GameObject WIN文字表示;
    public GameObject なな文字;

    public GameObject LOSE文字表示;
    public GameObject BIG文字表示;
    public GameObject SMALL文字表示;

    public Animator[] 払い戻しアニメA;

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    public void クレジット入れ(int x) {
        クレジット金額.text = x.ToString();

    }

    public void WIN数数字入れ(int スロット番号, int 払い戻し数) {
        // スロット番号 indexes WIN5数 directly, so it must be within that array.
        WIN5数[スロット番号].text = 払い戻し数.ToString();
    }

    public void BorS表示(bool x) {
        BorSオブ.SetActive(x);
    }
    public void TorD表示(bool x) {
        TorDオブ.SetActive(x);
    }

    public void BorS表示上部(bool x) {
        BorS上部オブ.SetActive(x);
    }

    public void WIN表示(bool x) {
        WIN文字表示.SetActive(x);
    }
    public void LOSE表示(bool x) {
        LOSE文字表示.SetActive(x);
    }

    public void BIG表示(bool x) {
        BIG文字表示.SetActive(x);
    }
    public void SMALL表示(bool x) {
        SMALL文字表示.SetActive(x);
    }

    public void なな文字表示(bool x) {
        なな文字.SetActive(x);
    }

    /// <summary>
    /// Clears only the upper markers; BorSオブ and TorDオブ keep their state.
    /// </summary>
    public void 上部表示全削除() {
        BorS表示上部(false);
        WIN表示(false);
        LOSE表示(false);
        なな文字表示(false);

        BIG表示(false);
        SMALL表示(false);
    }

    public void WIN枚数入力(int x) {
        WIN枚数.text = x.ToString();
    }

    public void WIN基本数左枚数入力(int x) {
        WIN基本数左表示.text = x.ToString();
    }

    public void 払い戻し回数点滅(int x) {
        // Clears the blink flag on the first five animators before setting it on x, so only one
        // blinks at a time. x must be 0 to 4, and the array needs at least five entries.
        for (int i = 0; i < 5; i++) {
            払い戻しアニメA[i].SetBool("点滅開始", false);
        }
        払い戻しアニメA[x].SetBool("点滅開始", true);
    }

    public void 払い戻し回数全点滅停止() {
        for (int i = 0; i < 5; i++) {
            払い戻しアニメA[i].SetBool("点滅開始", false);
        }
    }
}
