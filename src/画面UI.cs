/*
 * Acts as the display side of the slot game. Each public method either writes an integer into a
 * TextMeshPro label or shows or hides one panel, lamp group or button. Callers drive the screen
 * entirely through these calls.
 */
using UnityEngine;
using TMPro;

public class 画面UI : MonoBehaviour
{
    public 赤ライン出し 赤ライン;

    public GameObject WIN画像オブ;
    public GameObject TorD画面オブ;
    public GameObject スタートベット画面オブ;
    public GameObject セリフ;
    public GameObject グッドラックオブ;
    public GameObject ゲームオーバーオブ;

    public TextMeshProUGUI クレジット金額;
    public TextMeshProUGUI BET数;
    public TextMeshProUGUI WIN枚数;
    public TextMeshProUGUI セリフテキスト;

    public SpriteRenderer[] ラインランプ;

    public GameObject ビックモード文字オブ;
    public GameObject ビックボーナスカウント文字オブ;
    public GameObject ビックボーナス数オブ;
    public TextMeshProUGUI ビックボーナス数;
    public TextMeshProUGUI ボーナス払い戻し額表示;
    public GameObject ビックボーナス一時文字オブ;
    public TextMeshProUGUI ビックボーナス払い戻し一時;

    public GameObject ネクストボタン;
    public GameObject コングラテキスト;

    public void クレジット入れ(int x)
    {
        クレジット金額.text = x.ToString();
    }

    public void BET数入れ(int x)
    {
        // The "00" format pads to two digits, so a bet of 5 shows as "05" while 12 stays "12".
        BET数.text = x.ToString("00");
    }

    public void WIN枚数表示(int x)
    {
        // A zero payout leaves the win image and panel untouched, so they appear only for non-zero
        // wins.
        if (x == 0) return;

        WIN画像オブ.SetActive(true);
        // This panel is shown together with the win image, but each one is hidden separately
        // through WIN画像消去 and TorD画面消去.
        TorD画面オブ.SetActive(true);
        WIN枚数.text = x.ToString();
    }

    public void WIN画像消去()
    {
        WIN画像オブ.SetActive(false);
    }

    public void TorD画面消去()
    {
        TorD画面オブ.SetActive(false);
    }

    public void ゲームオーバー画面(bool x)
    {
        ゲームオーバーオブ.SetActive(x);
    }

    public void グッドラック画面(bool x)
    {
        グッドラックオブ.SetActive(x);
    }

    public void スタートベット画面(bool x)
    {
        スタートベット画面オブ.SetActive(x);
    }

    public void ラインランプONOFF(bool x)
    { 
        if (x)
        {
            // Only the first eight lamps are recolored, so the array needs at least eight entries.
            // On is a red tint and off is a dark grey.
            for (int i = 0; i < 8; i++)
            {
                ラインランプ[i].color = new Color32(240, 70, 70, 255);
            }
            return;
        }

        for (int i = 0; i < 8; i++)
        {
            ラインランプ[i].color = new Color32(84, 84, 84, 255);
        }
    }

    public void ビックボーナス文字ONOFF(bool x)
    {
        ビックモード文字オブ.SetActive(x);
    }

    public void ビックボーナスカウント文字ONOFF(bool x)
    {
        ビックボーナスカウント文字オブ.SetActive(x);
    }

    public void ビックボーナス数文字ONOFF(bool x)
    {
        ビックボーナス数オブ.SetActive(x);
    }

    public void ビックボーナス数入れ(int x)
    {
        ビックボーナス数.text = x.ToString();
    }

    public void ビック払い戻し額入れ(int x)
    {
        ボーナス払い戻し額表示.text = x.ToString();
    }

    public void ビックボーナス一時出現()
    {
        ビックボーナス一時文字オブ.SetActive(true);
    }

    public void ビックボーナス払い戻し一時入れ(int x)
    {
        ビックボーナス払い戻し一時.text = x.ToString();
    }

    public void ネクストボタンONOFF(bool x)
    {
        ネクストボタン.SetActive(x);
    }

    public void コングラテキストONOFF(bool x)
    {
        コングラテキスト.SetActive(x);
    }
}
