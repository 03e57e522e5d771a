/*
 * Turns a card serial from 0 to 53 into a suit and rank, and shows either the matching face sprite
 * or the back sprite depending on カード表フラグ. Because the sprite is indexed by the serial directly,
 * トランプ画像 needs 54 entries. Setting a card face up changes only the flag; the image changes on the
 * next カード設定番号指定 call.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class トランプスクリプト : MonoBehaviour
{

    //トランプ画像をカード裏表とも格納する用
    public Sprite[] トランプ画像;
    //カード裏のトランプ画像
    public Sprite トランプ裏画像;
    //トランプカードの絵柄表示する場所として値に格納する
    public Image トランプ表示絵柄;
    //表か裏かをスクリプトスタートと共にオンにすることで表現できる用
    public bool テスト;
    public int テスト代入番号;
    //トランプ通し番号の配列用の番号
    public int トランプ通し番号;

    public int トランプ数字;
    public スート トランプスート;
    public int 割り算結果;
    public int あまり結果;
    //表か裏かをスクリプトスタートと共にオンにすることで表現できる用
    public bool カード表フラグ;
    void Start()
    {
    }
    void Update()
    {
        // While テスト is on, the card is redrawn every frame with テスト代入番号.
        if (テスト)
        {
            カード設定番号指定(テスト代入番号);
        }
    }
    public void カード設定番号指定(int 通し番号)
    {
        // The sprite is chosen from the flag as it stands now, before the suit and rank are
        // updated.
        トランプ画像描写(通し番号);
        //プログラム上での数値格納の通し番号部分
        トランプ通し番号=通し番号;
        //何かを1つ置くか、先頭から何番目に更新するかを指定するのに使える。
        割り算結果 = 通し番号 / 13;
        // The suit comes from the quotient and the rank from the remainder. A remainder of 0 means
        // 13 of the previous suit. For example, 27 gives 2 remainder 1, which is the 1 of ダイヤ, and
        // 26 is the 13 of ハート. Serials 0 and 53 are jokers with rank 0.
        あまり結果 = 通し番号 % 13;
        if (割り算結果 == 0)
        {
            //1~代入
            if (あまり結果 > 0)
            {
                トランプスート = スート.スペード;
                トランプ数字 = あまり結果;
            }
            else
            {
                トランプスート = スート.ジョーカー;
                //ここだけ例外で、あまり結果＝０の場合にはジョーカーとなる
                トランプ数字 = あまり結果;
            }
        }
        //スペード
        if (割り算結果 == 1)
        {
            if (あまり結果 > 0)
            {
                トランプスート = スート.ハート;
                トランプ数字 = あまり結果;
            }
            else
            {
                トランプスート = スート.スペード;
                トランプ数字 = 13;
            }
        }
        //ハート
        if (割り算結果 == 2)
        {
            if (あまり結果 > 0)
            {
                トランプスート = スート.ダイヤ;
                トランプ数字 = あまり結果;
            }
            else
            {
                トランプスート = スート.ハート;
                トランプ数字 = 13;
            }
        }
        //ダイヤ
        if (割り算結果 == 3)
        {
            if (あまり結果 > 0)
            {
                トランプスート = スート.クローバー;
                トランプ数字 = あまり結果;
            }
            else
            {
                トランプスート = スート.ダイヤ;
                トランプ数字 = 13;
            }
        }
        //クローバー
        if (割り算結果 == 4)
        {
            // Within this block only serial 53 reaches this branch, since the largest serial is 53
            // (4 remainder 1).
            if (あまり結果 > 0)
            {
                //クローバーの13の次に来るべきカードはジョーカーになっている。
                トランプスート = スート.ジョーカー;
                トランプ数字 = 0;
            }
            else
            {
                トランプスート = スート.クローバー;
                トランプ数字 = 13;
            }
        }

    }
    public enum スート
    {
        スペード, ハート, ダイヤ, クローバー,ジョーカー

    }
    //絵柄変化用
    public void トランプ画像描写(int 通し番号)
    {
        //カード裏か表かは基本カード表にする条件をクリアさせないかぎり裏画像の指定番号なだけでで常にトランプ数字設定するだけでOK
        if (カード表フラグ)
        {
            トランプ表示絵柄.sprite = トランプ画像[通し番号];
        }
        else
        {
            トランプ表示絵柄.sprite = トランプ裏画像;
        }
    }
    public void カード表にする()
    {
        カード表フラグ = true;
    }
    public void オブジェクト消す()
    {
        gameObject.SetActive(false);
    }

}
