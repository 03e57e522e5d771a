/*
 * A serializable payout record pairs a 絵柄一覧 symbol with a count array. データー holds two such arrays
 * that are filled in the inspector.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System;
[System.Serializable]
public class 払い戻しデーター
{
    public 絵柄一覧 図柄;
    //WINらん　0-1-2-3-4とならんで
    public int[] 出た数;

}

public class データー : MonoBehaviour

{
    //何でもリーチ等はプレイアする際の払い戻しパターンで使う
    //リーチ目は払い戻しの表示用
    public 払い戻しデーター[] 図柄番号;

    public 払い戻しデーター[] 並び報酬一覧;
}
