using UnityEngine;

public class 音楽 : MonoBehaviour
{
    //AudioSourceコンポーネント
    public AudioSource オーディオ;

    //BGM用
    public 音データクラス[] BGMファイル;

    public 便利クラス 便利;

    public bool フェードフラグ;
    public bool テスト;

    // Update is called once per frame
    void Update()
    {
        if (フェードフラグ)
        {
            // Each step removes 0.001, so a volume of 0.5 takes 500 steps.
            if (便利.ウエイト(0.05f)) オーディオ.volume -= 0.001f;

            // AudioSource clamps volume at 0, so this equality is reached and the fade ends.
            if (オーディオ.volume == 0)
            {
                フェードフラグ = false;
                オーディオ.Stop();
            }
        }

        if (テスト)
        {
            BGM再生(0);
            テスト = false;
        }
    }

    public void BGM再生(int x)
    {
        オーディオ.clip = BGMファイル[x].効果音ファイル;
        // The entry volume is used directly here, so 0 plays silently.
        オーディオ.volume = BGMファイル[x].ボリューム;
        // A new track ends any fade still running, so its volume is not lowered and stopped.
        フェードフラグ = false;
        オーディオ.Play();
    }

    public void BGMストップ()
    {
        オーディオ.Stop();
    }

    public void BGMフェード停止()
    {
        フェードフラグ = true;
    }
}
