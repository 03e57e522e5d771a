using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Audio;

/// <summary>
/// Handles the options menu. Escape or a right click first closes a CG on display; otherwise it
/// leaves CG mode, or toggles the menu and refreshes it from 本体.player. The sliders write the
/// volume to the player data and to the mixer's exposed parameters "SE" and "BGM". 画面数値更新 sets the
/// arrows for mode, auto level and cabinet setting.
/// </summary>
public class メニュー : MonoBehaviour
{
    //音量用
    public AudioMixer オーディオミキサー;
    public Slider スライダーボリューム;
    public Slider スライダーボリュームBGM;


    public GameObject メニュー画面オブ;
    public bool メニュー表示フラグ;
    //本体への変更代入用
    public CGモード CGモードS;
    
    //矢印
    public GameObject HI矢印;
    public GameObject ori矢印;
    public GameObject AUTO_NO矢印;
    public GameObject AUTO_HIT矢印;
    public GameObject AUTO_BIG矢印;
    public GameObject AUTO_FULL矢印;

    public GameObject BUTT_USE矢印;
    public GameObject BUTT_ORI矢印;

    //CGモード起動中かどうか
    public bool CGモード起動中フラグ;
    public GameObject CGモードオブ;      
    public TextMeshProUGUI 体験残り回数表示;

    void Update()
    {
        //しまえ
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetMouseButtonDown(1))
        {
            if (CGモード起動中フラグ)
            {
                if (CGモードS.CG表示中)
                {
                    CGモードS.CG画面消す();
                }
                else
                {
                    CGモード起動(false);
                }
                // Returning here stops the same press from also toggling the menu while CG mode is
                // active.
                return;
            }
            メニュー画面オブ.SetActive(!メニュー画面オブ.activeSelf);
            メニュー表示フラグ = メニュー画面オブ.activeSelf;
            画面数値更新();
        }
        if (メニュー画面オブ.activeSelf)
        {
            //体験用の回転回数体験
            体験残り回数表示.text = "残り " + (本体.体験版用回転規制回数スタ - 本体.体験版用カウンター).ToString() + " 回転";
        }
    }
    private void OnEnable()
    {
        
    }
    //数値変換用
    public void スライダー値変更()
    {
        本体.player.volume = スライダーボリューム.value;
        // The slider value is passed straight to the mixer as the parameter value.
        オーディオミキサー.SetFloat("SE", スライダーボリューム.value);
    }
    public void スライダーBGM値変更()
    {
        本体.player.BGM_volume = スライダーボリュームBGM.value;
        オーディオミキサー.SetFloat("BGM", スライダーボリュームBGM.value);
    }
    //メニュー設定値を最新に更新をする
    public void 画面数値更新()
    {
        スライダーボリューム.value = 本体.player.volume;
        スライダーボリュームBGM.value = 本体.player.BGM_volume;
        if (本体.player.mode == 0)
        {
           ori矢印.SetActive(true);
           HI矢印.SetActive(false);
           
        }
        else
        {
            ori矢印.SetActive(false);
            HI矢印.SetActive(true);
        }
        // Every auto arrow is cleared first, so an AutoMode outside 0 to 3 shows no arrow.
        AUTO_NO矢印.SetActive(false);
        AUTO_HIT矢印.SetActive(false);
        AUTO_BIG矢印.SetActive(false);
        AUTO_FULL矢印.SetActive(false);
        if (本体.player.AutoMode == 0)
        {
            AUTO_NO矢印.SetActive(true);
        }
        if (本体.player.AutoMode == 1)
        {
            AUTO_HIT矢印.SetActive(true);
        }
        if (本体.player.AutoMode == 2)
        {
            AUTO_BIG矢印.SetActive(true);
        }
        if (本体.player.AutoMode == 3)
        {
            AUTO_FULL矢印.SetActive(true);
        }

        BUTT_USE矢印.SetActive(false);
        BUTT_ORI矢印.SetActive(false);
        // cavbotan 0 marks the "use" arrow; any other value marks the other arrow, which matches
        // how ダブルアップマネ shows the cabinet buttons only at 0.
        if (本体.player.cavbotan == 0)
        {
            BUTT_USE矢印.SetActive(true);
        }
        else
        {
            BUTT_ORI矢印.SetActive(true);
        }
    }
    public void セーブ()
    {
        Debug.Log("ここセーブじゃない");
    }
    public void メニュー起動()
    {
        メニュー画面オブ.SetActive(!メニュー画面オブ.activeSelf);
        メニュー表示フラグ = メニュー画面オブ.activeSelf;
        画面数値更新();
    }
    public void CGモード起動(bool x)
    {
        CGモード起動中フラグ= x;
            CGモードオブ.SetActive(x);
    }
    public void ボリューム代入()
    {
        // Reapplies the saved volumes to the mixer without touching the sliders.
        オーディオミキサー.SetFloat("SE", 本体.player.volume);
        オーディオミキサー.SetFloat("BGM", 本体.player.BGM_volume);
    }
}
