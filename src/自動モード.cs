/*
 * Plays automatically each frame according to the static player's AutoMode. In the main scene it
 * presses start, then take-coin or double-up depending on the mode. In the double-up scene it
 * picks big or small at random. The controller is looked up by the "Player" tag on enable, and
 * disabling this object cancels the controller's buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class 自動モード : MonoBehaviour
{
    public 本体 本体S;
    public ダブルアップマネ ダブルアップ本体S;

    private void Update()
    {
        if (SceneManager.GetActiveScene().name == "SampleScene")
        {
            if (本体.player.AutoMode == 0)
            {
                // Mode 0 switches this object off, which runs OnDisable and its button cancel.
                gameObject.SetActive(false);
            }

            if (本体.player.AutoMode == 1)
            {
                // Modes 1 and 2 wait while big mode is running; mode 3 keeps pressing through it.
                if (本体S.ビックモード中) return;
                本体S.スタート選択();
            }

            if (本体.player.AutoMode == 2)
            {
                if (本体S.ビックモード中) return;
                本体S.スタート選択();
                本体S.テイクコイン選択();
            }

            if (本体.player.AutoMode == 3)
            {
                本体S.スタート選択();
                本体S.ダブルアップ選択();
            }
        }

        if (SceneManager.GetActiveScene().name == "doubleup")
        {
            if (本体.player.AutoMode == 0)
            {
                gameObject.SetActive(false);
            }

            if (本体.player.AutoMode == 3)
            {
                // The integer Range excludes its upper bound, so x is 0 or 1 with equal odds.
                int x = Random.Range(0, 2);

                ダブルアップ本体S.ダブルアップ選択();
                if (x == 0)
                {
                    ダブルアップ本体S.ビッグ選択();
                }
                else
                {
                    ダブルアップ本体S.スモール選択();
                }
            }
        }
    }

    private void OnEnable()
    {
        if (SceneManager.GetActiveScene().name == "SampleScene")
        {
            本体S = GameObject.FindGameObjectWithTag("Player").GetComponent<本体>();
        }

        if(SceneManager.GetActiveScene().name == "doubleup")
        {
            ダブルアップ本体S = GameObject.FindGameObjectWithTag("Player").GetComponent<ダブルアップマネ>();
        }
    }

    private void OnDisable()
    {
        if (SceneManager.GetActiveScene().name == "SampleScene")
        {
            本体S.ボタンキャンセル();
        }

        if (SceneManager.GetActiveScene().name == "doubleup")
        {
            ダブルアップ本体S.ボタンキャンセル();
        }
    }
}
