/*
 * Holds the player state kept in 本体's static instance: credits, level counters, volumes, auto mode
 * and cabinet-button setting.
 */
using UnityEngine;

public partial class 主人公
{
    public int maney = 50;
    public int energy = 5;
    public int level = 0;
    public int levelhime = 0;

    public int BGMON = 0;

    public int BGM音量 = 16;
    public int SE音量 = 16;

    public int AutoMode = 0;

    public int シェイク度数 = -1;
    public int cavbotan = 0;
    public int DU禁止状態 = 0;
}
