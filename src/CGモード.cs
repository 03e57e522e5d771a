/*
 * Gallery viewer that fills a grid of thumbnail buttons from one of three image sets and opens a
 * full-screen view of the pressed image. The リザ set unlocks by player.level, the ナシュル set by
 * player.levelhime, and the bonus set by its own rule. The page methods record which set and page
 * is showing in the two bool flags and the page fields. サムネボタン押し and ハイビジョンドット変更 read those back
 * to rebuild the image index. The last opened index is kept per set, so switching between dot and
 * HD redraws the same image.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CGモード : MonoBehaviour {
    public Button[] サムネボタン;
    public Image[] サムネ画像;

    public Sprite[] リザCG;
    public Sprite[] リザHDCG;
    public Sprite[] おまけCG;

    public Sprite モンスター絵;

    public Button おまけ左ボタン;
    public TMPro.TextMeshProUGUI おまけ左テキスト;

    public ダブルアップCGデーター[] ナシュルCG;
    /// <summary>
    /// Filled in Start by ナシュデータダブり抜き転載 with only the non-scrolling entries; the ナシュル thumbnails
    /// and viewer index this list, not ナシュルCG.
    /// </summary>
    public List<ダブルアップCGデーター> ナシュルCG転載リスト;

    public Image CG表示画面;
    public GameObject CG表示画面オブ;

    int リザ現在ページ;
    public int リザ現在表示画像番号;

    int ナシュ現在ページ;
    public int ナシュ現在表示画像番号;

    public int おまけ現在表示番号;

    public GameObject ORIGINAL矢印;
    public GameObject HIVISION矢印;

    public bool 現在表示ページはリザか;
    public bool 現在表示ページはおまけか;

    public bool CG表示中;

    public bool CGモードドット選択;
    // Start is called before the first frame update
    void Start() {
        ナシュデータダブり抜き転載();
    }

    public void サムネ画像表示ページ(int 現在ページ) {
        現在表示ページはリザか = true;
        現在表示ページはおまけか = false;
        リザ現在ページ = 現在ページ;
        int 表示番号;
        int ボタン数 = サムネボタン.Length;
        // A page starts at page number times button count; with 6 buttons, page 2 starts at image
        // 12.
        表示番号 = 現在ページ * ボタン数;
        サムネに画像表示(表示番号);
    }

    //1画像番号はリザCG[]の配列の数と合わせていく。
    public void サムネに画像表示(int 画像番号) {
        // Each button shows the next image in order. With 6 buttons starting at 6 and level 7,
        // images 6 and 7 are shown and clickable, and 8 to 11 show モンスター絵 and are locked. Slots
        // past the end of リザCG are locked and made fully transparent.
        for (int i = 0; i < サムネボタン.Length; i++) {
            if (画像番号 < リザCG.Length) {
                if (本体.player.level >= 画像番号) {
                    サムネボタン[i].interactable = true;
                    サムネ画像[i].color = new Color(255, 255, 255, 255);
                    サムネ画像[i].sprite = リザCG[画像番号];
                }
                else
                {
                    サムネボタン[i].interactable = false;
                    サムネ画像[i].color = new Color(255, 255, 255, 255);
                    サムネ画像[i].sprite = モンスター絵;
                }
            } else {
                サムネボタン[i].interactable = false;
                サムネ画像[i].color = new Color(0, 0, 0, 0);
            }
            画像番号++;
        }
    }

    public void サムネボタン押し(int 押し番号) {
        int 画像番号;
        int ボタン数 = サムネボタン.Length;
        // Bonus thumbnails always start at image 0, so the button index is the image index.
        if (現在表示ページはおまけか) {
            画像番号 = 押し番号;
            CG画面表示(画像番号, CGモードドット選択);
            return;
        }
        if (現在表示ページはリザか) {
            画像番号 = ボタン数 * リザ現在ページ + 押し番号;
        } else {
            画像番号 = ボタン数 * ナシュ現在ページ + 押し番号;
        }
        Debug.Log(画像番号);
        CG画面表示(画像番号, CGモードドット選択);
    }

    public void CG画面表示(int 画像番号, bool ハイビジョン) {
        CG表示中 = true;
        // Bonus images have no HD variant, so the ハイビジョン flag is not used here.
        if (現在表示ページはおまけか) {
            おまけ現在表示番号 = 画像番号;
            CG表示画面.sprite = おまけCG[画像番号];
            CG表示画面オブ.SetActive(true);
            ハイビジョンドット矢印更新();
            return;
        }
        if (現在表示ページはリザか) {
            リザ現在表示画像番号 = 画像番号;
            if (ハイビジョン) {
                CG表示画面.sprite = リザHDCG[画像番号];
            } else {
                CG表示画面.sprite = リザCG[画像番号];
            }
        } else {
            ナシュ現在表示画像番号 = 画像番号;
            if (ハイビジョン) {
                CG表示画面.sprite = ナシュルCG転載リスト[画像番号].DU画像HD;
            } else {
                CG表示画面.sprite = ナシュルCG転載リスト[画像番号].DU画像ドット;
            }
        }
        CG表示画面オブ.SetActive(true);
        ハイビジョンドット矢印更新();
    }

    public void CG画面消す() {
        CG表示画面オブ.SetActive(false);
        CG表示中 = false;
    }

    public void ハイビジョンドット変更(bool x) {
        CGモードドット選択 = x;
        ハイビジョンドット矢印更新();
        // Redraws the image last opened in the current set at the new resolution. This goes
        // through CG画面表示, so it also opens the viewer and sets CG表示中.
        if (現在表示ページはおまけか)
        {
            CG画面表示(おまけ現在表示番号, CGモードドット選択);
            return;
        }
        if (現在表示ページはリザか) {
            CG画面表示(リザ現在表示画像番号, CGモードドット選択);
        } else {
            CG画面表示(ナシュ現在表示画像番号, CGモードドット選択);
        }
    }

    public void ハイビジョンドット矢印更新() {
        ORIGINAL矢印.SetActive(false);
        HIVISION矢印.SetActive(false);
        if (CGモードドット選択) {
            HIVISION矢印.SetActive(true);
        } else {
            ORIGINAL矢印.SetActive(true);
        }
    }

    void OnEnable() {//開いた瞬間に表示する
        // Each opening resets the grid to the first リザ page.
        サムネ画像表示ページ(0);
        // The bonus button unlocks only from level 31 upward, checked again each time the object
        // is enabled.
        if (本体.player.level > 30)
        {
            おまけ左ボタン.interactable = true;
            おまけ左テキスト.color = Color.white;
        }
        else
        {
            おまけ左ボタン.interactable = false;
            おまけ左テキスト.color = Color.gray;
        }
    }

    //ナシュル編のCGは表示する為のプログラムか異なる為、サムネ画像表示ページと
    //サムネに画像表示を新規で作成。

    //1ページにサムネCGをBTNの数やサムネ画像の配列の数を元に表示する設定。
    public void ナシュサムネ画像表示ページ(int 現在ページ) {
        現在表示ページはリザか = false;
        現在表示ページはおまけか = false;
        ナシュ現在ページ = 現在ページ;
        int 表示番号;
        int ボタン数 = サムネボタン.Length;
        表示番号 = 現在ページ * ボタン数;
        ナシュサムネに画像表示(表示番号);
    }

    public void ナシュサムネに画像表示(int 画像番号) {
        //ナシュルCG転載リストの数の判別をここでつける。
        for (int i = 0; i < サムネボタン.Length; i++) {
            if (画像番号 < ナシュルCG転載リスト.Count) {
                // The unlock level comes from the entry's position in ナシュルCG, not its place in the
                // list, because scrolling entries were left out. If entry 1 scrolls, the list's
                // second slot holds entry 2 and needs levelhime 2.
                if (本体.player.levelhime >= ナシュルCG転載リスト[画像番号].表示レベル)
                {
                    サムネボタン[i].interactable = true;
                    サムネ画像[i].color = new Color(255, 255, 255, 255);
                    サムネ画像[i].sprite = ナシュルCG転載リスト[画像番号].DU画像ドット;
                }
                else
                {
                    サムネボタン[i].interactable = false;
                    サムネ画像[i].color = new Color(255, 255, 255, 255);
                    サムネ画像[i].sprite = モンスター絵;
                }
            } else {
                //サムネ画像配列を超えた場合、透過する
                サムネボタン[i].interactable = false;
                サムネ画像[i].color = new Color(0, 0, 0, 0);
            }

            画像番号++;
        }
    }

    public void ナシュデータダブり抜き転載() {
        // Sets 表示レベル from array order before filtering. Entries are appended without clearing the
        // list, so each call adds them again.
        for (int i = 0; i < ナシュルCG.Length; i++) {
            ナシュルCG[i].表示レベル = i;
            if (!ナシュルCG[i].スクロール) {
                ナシュルCG転載リスト.Add(ナシュルCG[i]);
            }
        }
    }

    /// <summary>
    /// Locks every slot with モンスター絵, and turns the Image component on instead of setting its color.
    /// </summary>
    public void テストサムネに画像表示() {
        for (int i = 0; i < サムネボタン.Length; i++) {
            サムネボタン[i].interactable = false;
            サムネ画像[i].enabled = true;
            サムネ画像[i].sprite = モンスター絵;
        }
    }

    public void おまけCG用サムネ画像表示() {
        int 画像番号;
        bool ロック判定;
        //ページ表示状態変更
        現在表示ページはおまけか = true;
        画像番号 = 0;
        // ロック判定 stays true, so every existing bonus image is shown and clickable, and slots beyond
        // おまけCG.Length are hidden.
        ロック判定 = true;

        for (int i = 0; i < サムネボタン.Length; i++) {
            if (画像番号 < おまけCG.Length) {
                if (ロック判定)
                { 
                    サムネボタン[i].interactable = true;
                    サムネ画像[i].color = new Color(255, 255, 255, 255);
                    サムネ画像[i].sprite = おまけCG[画像番号];
                }
                else
                {
                    サムネボタン[i].interactable = false;
                    サムネ画像[i].color = new Color(255, 255, 255, 255);
                    サムネ画像[i].sprite = モンスター絵;
                }
            } else {
                サムネボタン[i].interactable = false;
                サムネ画像[i].color = new Color(0, 0, 0, 0);
            }
            画像番号++;
        }
    }
}
