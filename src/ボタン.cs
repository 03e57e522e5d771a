using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Lights the cabinet buttons. ボタンb, ボタン通常 and ボタン光 are parallel arrays indexed as 0 start, 1 bet,
/// 2 take, 3 double, 4 small and 5 big. A lamp that is on gets the lit sprite and becomes
/// clickable; a lamp that is off gets the normal sprite and stops being clickable. Each "のみ点灯"
/// method first turns every lamp off and then lights one pair.
/// </summary>
public class ボタン : MonoBehaviour
{
    //通常画像と光り画像を含めた全パーツ
    public Sprite[] ボタン通常;
    public Sprite[] ボタン光;
    public Button[] ボタンb;
    
    public TextMeshProUGUI キャビネット文字;

    public GameObject ボーナス数オブ;
    public TextMeshProUGUI ボーナス数文字;
    //区別をボタン毎にやっているのは、途中でぺっとだけ押して消灯を防ぐため
    public void ビッグスモールランプ(bool x)
    {
        int ビッグ = 5;
        int スモール = 4;
        if (x)
        {
            ボタンb[ビッグ].image.sprite = ボタン光[ビッグ];
            ボタンb[スモール].image.sprite = ボタン光[スモール];
            ボタンb[ビッグ].interactable = true;
            ボタンb[スモール].interactable = true;
        }
        else
        {
            //通常から光り消灯(false)するということは、光ベットボタンから画像を通常に変更
            ボタンb[ビッグ].image.sprite = ボタン通常[ビッグ];
            ボタンb[スモール].image.sprite = ボタン通常[スモール];
            ボタンb[ビッグ].interactable = false;
            ボタンb[スモール].interactable = false;
        }
    }
    public void ダブルテイクランプ(bool x)
    {
        int ダブル = 3;
        int テイク = 2;
        if (x)
        {
            ボタンb[ダブル].image.sprite = ボタン光[ダブル];
            ボタンb[テイク].image.sprite = ボタン光[テイク];
            ボタンb[ダブル].interactable = true;
            ボタンb[テイク].interactable = true;
        }
        else
        {
            //通常から光り消灯(false)するということは、光ベットボタンから画像を通常に変更
            ボタンb[ダブル].image.sprite = ボタン通常[ダブル];
            ボタンb[テイク].image.sprite = ボタン通常[テイク];
            ボタンb[ダブル].interactable = false;
            ボタンb[テイク].interactable = false;
        }
        // The Button component is re-enabled in both states, so clicks are blocked only through
        // interactable.
        ボタンb[ダブル].enabled = true;
        ボタンb[テイク].enabled = true;
    }
    //他ベットスタートで区別してるのはベットスタートは連動にし明示的に消えるのを見せるためだけ
    public void ベットスタートランプ(bool x)
    {
        int ベットボタン = 1;
        int スタートボタン = 0;
        if (x)
        {
            ボタンb[ベットボタン].image.sprite = ボタン光[ベットボタン];
            ボタンb[スタートボタン].image.sprite = ボタン光[スタートボタン];
            ボタンb[ベットボタン].interactable = true;
            ボタンb[スタートボタン].interactable = true;
        }
        else
        {
            //通常から光り消灯(false)するということは、光ベットボタンから画像を通常に変更
            ボタンb[ベットボタン].image.sprite = ボタン通常[ベットボタン];
            ボタンb[スタートボタン].image.sprite = ボタン通常[スタートボタン];
            ボタンb[ベットボタン].interactable = false;
            ボタンb[スタートボタン].interactable = false;
        }


    }
    /// <summary>
    /// Lights a single button without dimming any others. Call ボタン全消灯 first if other lamps must go
    /// dark.
    /// </summary>
    public void ベットのみランプ点灯()
    {
        ボタンb[1].image.sprite = ボタン光[1];
        ボタンb[1].interactable = true;
    }
    //ダブルアップ専用のスタートボタンを光らせる
    public void スタートランプのみ点灯()
    {
        ボタンb[0].image.sprite = ボタン光[0];
        ボタンb[0].interactable = true;
    }
    public void ボタン全消灯()
    {
        ベットスタートランプ(false);
        ダブルテイクランプ(false);
        ビッグスモールランプ(false);  
    }
    public void ベットスタートのみ点灯()
    {
        ボタン全消灯();
        ベットスタートランプ(true);
    }
    public void ダブルテイクのみ点灯()
    {
        ボタン全消灯();
        ダブルテイクランプ(true);
    }
    public void ビックスモールのみ点灯()
    {
        ボタン全消灯();
        ビッグスモールランプ(true);
    }
    public void キャビネット数字入れ(int x)
    {
        // Writes the number shown on the cabinet, which the double-up uses for the current win.
        キャビネット文字.text = x.ToString();
    }
    public void ボーナス数ランプ点灯ONOFF(bool x)
    {
        ボーナス数オブ.SetActive(x);
    }
    public void ボーナス数字入れ(int x)
    {
        ボーナス数文字.text = x.ToString();
    }
}
