/*
 * Shows the main character image for the player's level, choosing the retro set CG or the HD set
 * HDCG by player.mode, and raises player.level toward the level the coin count allows.
 */
using UnityEngine;
using UnityEngine.UI;

public class CG表示システム : MonoBehaviour
{
    public 本体 本体S;
    public メニュー メニュー画面;
    public Image 表示パネル;

    public int[] コインレベル一覧;

    public Sprite[] CG;
    public Sprite[] HDCG;

    public int レベル一時;
    public int テスト;

    // Update is called once per frame
    void Update()
    {
    }

    public void CG変更(int 画像番号) {
        // An index past the end shows the last image.
        if (画像番号 > CG.Length-1) {
            画像番号 = CG.Length-1;
        }
        if (本体.player.mode == 0)
        {//0はレトロ
            表示パネル.sprite = CG[画像番号];
        }
        else
        {
            表示パネル.sprite = HDCG[画像番号];
        }
    }

    public void レベルチェックCG表示() {
        レベル一時 = コイン枚数から現在レベル出力(本体.player.maney);
        // Raises the level by at most one per call, so a large coin jump needs several calls to
        // catch up, each playing the level-up effect.
        if (本体.player.level < レベル一時 )
        {
            本体.player.level++;
            CG変更演出レベルUP(本体.player.level);
        }

    }

    /// <summary>
    /// Expects ascending thresholds and returns the index of the highest one not above the coin
    /// count. With {0, 10, 30}, 15 coins gives 1 and 30 or more gives 2. Fewer coins than the first
    /// threshold gives -1, and an empty array gives 0.
    /// </summary>
    public int コイン枚数から現在レベル出力(int コイン枚数) {
        int 返事 = 0;
        for (int i = 0; i < コインレベル一覧.Length; i++)
        {
            if (コインレベル一覧[コインレベル一覧.Length - 1] <= コイン枚数)
            {
                返事 = コインレベル一覧.Length - 1;
                break;
            }

            if (コインレベル一覧[i] > コイン枚数)
            {
                返事 = i - 1;
                break;
            }
        }
        return 返事;
    }

    public void 画像変更ハイビジョンレトロ(int x) {
        if (x == 0)
        {
            本体.player.mode = 0;
        }
        else
        {
            本体.player.mode = 1;
        }

        // Clamps the stored level itself, not only the shown index.
        if (本体.player.level > CG.Length - 1)
        {
            本体.player.level = CG.Length - 1;
        }
        if (本体.player.mode == 0)
        {
            表示パネル.sprite = CG[本体.player.level];
        }
        else
        {
            表示パネル.sprite = HDCG[本体.player.level];
        }

        メニュー画面.画面数値更新();
    }

    public void CG変更演出レベルUP(int 画像番号) {

        本体S.効果音.音鳴らす(5);
        if (本体.player.mode == 0)
        {//0はレトロ
            表示パネル.sprite = CG[画像番号];
        }
        else
        {
            表示パネル.sprite = HDCG[画像番号];
        }
    }
}
