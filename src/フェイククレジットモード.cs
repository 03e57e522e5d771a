/*
 * The W key toggles the pre-purchase screen. The Q key opens the post-purchase screen only when
 * credits are zero. チェンジボタン sets credits to 50, refreshes the credit display through 本体S and
 * closes that screen.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class フェイククレジットモード : MonoBehaviour
{
    public GameObject 購入前画面オブ;
    public GameObject 購入後画面オブ;
    public 本体 本体S;
    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            購入前画面オブ.SetActive(!購入前画面オブ.activeSelf);
        }
        if (Input.GetKeyDown(KeyCode.Q))
        {
            if (本体.player.maney != 0)
            {
                return;
            }

            購入後画面オブ.SetActive(true);
        }
    }
    public void 購入前画面消し()
    {
        購入前画面オブ.SetActive(false);
    }
    public void チェンジボタン()
    {
            本体.player.maney = 50;
            本体S.画面UIS.クレジット入れ(本体.player.maney);
            購入後画面オブ.SetActive(false);
        
    }
}
