using UnityEngine;

public class セーブシステム : MonoBehaviour
{
    /// <summary>
    /// Both fields are set in the Inspector.
    /// </summary>
    public string ファイルパス;
    public 音BGM 効果音;

    private void Awake()
    {
    }

    public void セーブ()
    {
    }

    public void 強制セーブ()
    {
    }

    public void ロード()
    {
    }
}
