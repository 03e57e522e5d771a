/*
 * Shows the ナシュル image for a level in dot or HD form, and slowly scrolls the panel up for entries
 * flagged スクロール.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//ナシュル画面の表示システムを担う
[System.Serializable]
public class ダブルアップCGデーター {
    public Sprite DU画像ドット;
    public Sprite DU画像HD;
    public bool スクロール;

    /// <summary>
    /// Set by CGモード from the entry's position in its array and used there as the gallery unlock
    /// level.
    /// </summary>
    public int 表示レベル;
}

public class CG表示ダブルアップ : MonoBehaviour
{
    public メニュー メニュー画面;
    public Image 画像パネルタブ;

    public RectTransform 画像パネル位置;
    public ダブルアップCGデーター[] DUCGデーター;

    public bool スクロール中フラグ;

    public void 画像更新(int x) {
        // An out-of-range index clamps levelhime to the last entry and leaves the current image
        // unchanged.
        if (DUCGデーター.Length <= x)
        {
            本体.player.levelhime = DUCGデーター.Length - 1;
            return;
        }
        // Stopping by name works because the scroll is started by name. The panel is reset to its
        // origin so a new image never starts mid-scroll.
        StopCoroutine("画面スクロール");
        スクロール中フラグ = false;
        画像パネル位置.anchoredPosition = new Vector3(0, 0, 0);
        if (本体.player.mode == 0)
        {//0はレトロ
            画像パネルタブ.sprite = DUCGデーター[x].DU画像ドット;
        }
        else
        {
            画像パネルタブ.sprite = DUCGデーター[x].DU画像HD;
        }
        if (DUCGデーター[x].スクロール && !スクロール中フラグ)
        {
            StartCoroutine("画面スクロール");
        }
    }

    public void 画像変更ハイビジョンレトロ(int x) {
        if (x == 0)
        {
            本体.player.mode= 0;
        }
        else
        {
            本体.player.mode = 1;
        }
        画像更新(本体.player.levelhime);
        メニュー画面.画面数値更新();
    }

    public IEnumerator 画面スクロール() {
        スクロール中フラグ = true;
        float 最大移動座標 = 55;
        float 現在座標 = 0;
        float 処理スピード = 0.05f;
        // Moves y from 0 to 55, one unit every 0.05 seconds: 56 steps, about 2.8 seconds, leaving
        // the panel at 55.
        for (int i = 0; i <= 最大移動座標; i++)
        {
            画像パネル位置.anchoredPosition = new Vector3(0, 現在座標, 0);
            yield return new WaitForSeconds(処理スピード);
            現在座標++;
        }
        スクロール中フラグ = false;
    yield return 0;
    }
}
