using System.IO;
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
        強制セーブ();
    }

    /// <summary>
    /// Writes 本体.player as JSON to ファイルパス.
    /// </summary>
    public void 強制セーブ()
    {
        File.WriteAllText(ファイルパス, JsonUtility.ToJson(本体.player));
    }

    /// <summary>
    /// Reads the saved player back into 本体.player when the file exists.
    /// </summary>
    public void ロード()
    {
        if (File.Exists(ファイルパス))
        {
            JsonUtility.FromJsonOverwrite(File.ReadAllText(ファイルパス), 本体.player);
        }
    }
}
