/*
 * Displays one reel symbol. It picks the sprite by enum value, moves the symbol through its
 * Rigidbody2D velocity, and can blink it briefly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class 看板 : MonoBehaviour
{
    public int 現在リール番号;
    public 絵柄一覧 表示絵柄;
    public float スピード;

    public SpriteRenderer スプライトレンダラー;
    public Rigidbody2D リジット;

    public Sprite[] 図柄CGファイル;

    public bool 点滅中フラグ;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void 図柄セット(絵柄一覧 x)
    {
        // The enum's integer value indexes 図柄CGファイル, so the sprite array has to follow the enum
        // order.
        スプライトレンダラー.sprite = 図柄CGファイル[(int)x];
        表示絵柄 = x;
    }

    public void スピード設定(float x)
    {
        // Only vertical speed is applied; horizontal velocity is forced to zero.
        リジット.velocity = new Vector2(0, x);
    }

    public void 現在リール番号代入(int x)
    {
        現在リール番号 = x;
    }

    public void 点滅()
    {
        // The flag stops a second blink from starting while one is still running.
        if (点滅中フラグ) return;

        StartCoroutine("点滅動作");
    }

    private IEnumerator 点滅動作()
    {
        点滅中フラグ = true;
        // Five off/on cycles of 0.05 s each way last about 0.5 s.
        for (int i = 0; i < 5; i++)
        {
            スプライトレンダラー.enabled = false;
            yield return new WaitForSeconds(0.05f);
            スプライトレンダラー.enabled = true;
            yield return new WaitForSeconds(0.05f);
        }
        点滅中フラグ = false;
    }
}
