/*
 * Holds serializable volume, BGM volume and difficulty mode for 主人公.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public partial class 主人公
{
    public float volume;
    public float BGM_volume;//BGM音量
    public int mode;//難易度設定
}
