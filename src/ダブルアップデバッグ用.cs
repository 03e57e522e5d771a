/*
 * Debug helper: when the inspector switch テストスイッチ is set, Update raises 本体.player.levelhime by
 * one, redraws the heroine image through CG表示ダブS, and clears the switch so it fires only once.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ダブルアップデバッグ用 : MonoBehaviour
{
    //本体の主人公パラメータを参照する
    public 主人公 表示用主人公パラ;

    //姫の画像切り替えをする用のスクリプトを格納
    public CG表示ダブルアップ CG表示ダブS;

    //デバッグシステムスイッチ
    public bool テストスイッチ;

    void Start()
    {
        
        表示用主人公パラ=本体.player;


    }
    void Update()
    {
        //デバッグ用
        if (テストスイッチ) {

            姫レベルアップ画像更新();
            テストスイッチ = false;
        }
    }

    private void 姫レベルアップ画像更新() {
        本体.player.levelhime++;
        CG表示ダブS.画像更新(本体.player.levelhime);
    }
}
