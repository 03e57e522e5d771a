/*
 * Shows or hides the trial explanation panel and shows the trial end panel by toggling the
 * assigned objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class 体験版ボタン : MonoBehaviour
{

    public GameObject 体験版説明オブ;
    public GameObject 体験版終了オブ;

    public void 体験版説明出す()
    {
        体験版説明オブ.SetActive(true);
    }

    public void 体験版説明画面閉じ()
    {
        体験版説明オブ.SetActive(false);
    }
    public void 体験版終了画面表示()
    {
        体験版終了オブ.SetActive(true);
    }
}
