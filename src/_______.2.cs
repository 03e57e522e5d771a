using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Serializable so the player's money, volume and mode settings can be stored.
/// </summary>
[System.Serializable]
public class 主人公
{
    public int maney;//お金
    public float volume;
    public float BGM_volume;//BGM音量
    public int mode;//難易度設定
    public int AutoMode;//オート設定
    public int cavbotan;
    public int level;
    public int levelhime;
}
