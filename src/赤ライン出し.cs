/*
 * Holds the eight red win-line objects on the reel grid. Each ON method activates one of them, and
 * ライン表示 activates this parent object. ラインオフ hides all eight again but leaves the parent active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class 赤ライン出し : MonoBehaviour
{
    public GameObject 横線1;
    public GameObject 横線2;
    public GameObject 横線3;
    public GameObject 縦線左;
    public GameObject 縦線中;
    public GameObject 縦線右;
    public GameObject 左上右下線;
    public GameObject 右下左上線;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void 横一ON()
    {
        横線1.SetActive(true);
    }
    public void 横二ON()
    {
        横線2.SetActive(true);
    }
    public void 横三ON()
    {
        横線3.SetActive(true);
    }
    public void 縦左ON()
    {
        縦線左.SetActive(true);
    }
    public void 縦中ON()
    {
        縦線中.SetActive(true);
    }
    public void 縦右ON()
    {
        縦線右.SetActive(true);
    }
    public void 左上右下ON()
    {
        左上右下線.SetActive(true);
    }
    /// <summary>
    /// This enables the object stored in 右下左上線, which is the same one ラインオフ switches off last.
    /// </summary>
    public void 左下右上ON()
    {
        右下左上線.SetActive(true);
    }
    public void ライン表示()
    {
        gameObject.SetActive(true);
    }

    public IEnumerator 時間設定その後オフ()
    {
        yield return new WaitForSeconds(1.0f);
    }

    public void ラインオフ()
    {
        // A line stays visible from its ON call until this runs, since no ON method clears the
        // others.
        横線1.SetActive(false);
        横線2.SetActive(false);
        横線3.SetActive(false);
        縦線左.SetActive(false);
        縦線中.SetActive(false);
        縦線右.SetActive(false);
        左上右下線.SetActive(false);
        右下左上線.SetActive(false);
    }
}
