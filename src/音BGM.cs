/*
 * Plays short sound effects through one AudioSource, scaling each one by a master volume. A new
 * sound is dropped if the source is still playing and the last one started under 0.05 s earlier,
 * unless that entry is flagged 例外.
 */
using UnityEngine;

/// <summary>
/// 短い音をならす
/// </summary>

[System.Serializable]
public class 音データクラス
{
    public AudioClip 効果音ファイル;
    public float ボリューム;
    public bool 例外;
    [TextArea]
    public string メモ;
}

public class 音BGM : MonoBehaviour
{
    //効果音ファイル
    public 音データクラス[] 効果音2;

    //複数鳴らせる時の音の大きさ調整
    public float ボリューム;

    public int テスト;

    //AudioSourceコンポーネント
    public AudioSource オーディオ;

    //自分の時間設定
    public float タイマー = 0.0f;

    //生成時
    void Awake()
    {

    }

    // Start is called before the first frame update
    void Start()
    {

    }

    void Update()
    {
        タイマー = タイマー + Time.deltaTime;

        // Resetting at 50 keeps the accumulated time bounded.
        if (タイマー > 50)
        {
            タイマー = 0;
        }

    }

    public void 音鳴らす(int 音番号)
    {
        if (オーディオ.isPlaying && タイマー < 0.05f)
        {
            if (!効果音2[音番号].例外) return;
        }

        // An entry volume of 0 means the master volume is used alone. Otherwise the two multiply,
        // so 0.8 × 0.5 plays at 0.4.
        if (効果音2[音番号].ボリューム == 0)
        {
            オーディオ.PlayOneShot(効果音2[音番号].効果音ファイル, ボリューム);
        }
        else
        {
            float 計算ボリューム = ボリューム * 効果音2[音番号].ボリューム;
            オーディオ.PlayOneShot(効果音2[音番号].効果音ファイル, 計算ボリューム);
        }

        タイマー = 0.0f;

    }


}
