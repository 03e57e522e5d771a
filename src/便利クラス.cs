/*
 * Frame timer adding Time.deltaTime to 時間一時; ウエイト returns true once x is reached and resets,
 * ウエイト一回 keeps returning true until reset.
 */
using UnityEngine;

[System.Serializable]
public class 便利クラス
{
	//✳リセット
	public float 時間一時;

    public bool ウエイト(float x)
    {
        // Checks before adding, so x 0 is true every call.
        if (x <= 時間一時)
        {
            時間一時 = 0f;
            return true;
        }
        else
        {
            時間一時 += Time.deltaTime;
            return false;
        }

    }

    public void テスト()
    {
        Debug.Log("aaa");
    }
    public bool ウエイト一回(float x)
    {
        if (x <= 時間一時)
        {
            return true;
        }
        else
        {
            時間一時 += Time.deltaTime;
            return false;
        }

    }
    public void ウエイト時間リセット()
    {
        時間一時 = 0f;
    }

}
