/*
 * Runs one spinning slot reel built from five symbol display objects, passing speeds to their five
 * 看板 components. Each frame, an object that falls below the return position is placed above its
 * neighbour and given the next strip symbol. Whichever object sits in the window band records the
 * visible strip index. Stopping runs a coroutine that slows the reel in three stages, halts it and
 * stores the result.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class リール : MonoBehaviour {
	public GameObject[] 表示オブ;
	public 看板[] 看板S;
	public 絵柄一覧[] リール配置;
	public 絵柄一覧 出目結果;
	public bool 停止スイッチ;
	public bool 回転開始スイッチ;
	public bool 停止させ中フラグ;
	public bool 回転中フラグ;
	public bool 番号指定停止中フラグ;
	public int 停止指定番号;
	public int 今出現リール番号;
	/// <summary>
	/// Index into 表示オブ of the object now in the window, used by the stop coroutine and 絵柄点滅.
	/// </summary>
	int 今出現看板オブ番号;
	/// <summary>
	/// Next reel strip index to hand out on wrap; it cycles through 0 to Length-1.
	/// </summary>
	int 配布リール番号;
	public float リールスピード;
	public float リール同士の距離;
	public float リールリターン位置;
	public 音BGM 効果音;
	// Start is called before the first frame update
	void Start() {
		効果音 = GameObject.FindGameObjectWithTag("BGM").GetComponent<音BGM>();
		初期整列();
	}

	// Update is called once per frame
	void Update() {
		リターン座標チェック();
		窓に見えてるリール番号チェック();
		if(停止スイッチ)
        {
			StartCoroutine("停止動作");
			停止スイッチ = false;
        }
		// A start request made while spinning stays pending until the stop coroutine clears
		// 回転中フラグ.
		if(!回転中フラグ&&回転開始スイッチ)
        {
			回転中フラグ = true;
			回転開始スイッチ = false;
			リールスピード変更(リールスピード);
        }
		if(番号指定停止中フラグ)
        {
			停止の番号待ち();
		}
	}
	public void 初期整列()
    {
		// Stacks objects 1 to 4 above object 0 at equal spacing, in world coordinates.
		for (int 今回 = 1; 今回 <= 4; 今回++)
		{
			Transform 今回tf = 表示オブ[今回].transform;
			Vector3 今回位置 = 今回tf.position;
			今回位置.y = 表示オブ[今回 - 1].transform.position.y + リール同士の距離;
			今回tf.position = 今回位置;
		}
	}
	public void リターン座標チェック()
    {
		for (int 今回 = 0; 今回 <= 4; 今回++)
		{
			if (表示オブ[今回].transform.localPosition.y < リールリターン位置)
			{
				リール番号と絵柄を配布(今回, 配布リール番号);
				配布リール番号++;
				if(配布リール番号>=リール配置.Length)
                {
					配布リール番号 = 0;
                }
				Transform 今回tf = 表示オブ[今回].transform;
				Vector3 今回位置 = 今回tf.localPosition;
				// Object 0 goes above object 4, and every other object above its predecessor, so
				// the five keep a closed ring.
				if (今回 == 0)
				{
					今回位置.y = 表示オブ[4].transform.localPosition.y + リール同士の距離;
				}
				else
				{
					今回位置.y = 表示オブ[今回 - 1].transform.localPosition.y + リール同士の距離;
                }
				今回tf.localPosition = 今回位置;
			}	
		}
	}
	public void リールスピード変更(float x)
    {
		// The sign is flipped before reaching the 看板 components.
		x *= -1;
		看板S[0].スピード設定(x);
		看板S[1].スピード設定(x);
		看板S[2].スピード設定(x);
		看板S[3].スピード設定(x);
		看板S[4].スピード設定(x);
    }
	public void リール番号と絵柄を配布(int 何番オブか,int 渡す番号)
    {
		看板S[何番オブか].現在リール番号代入(渡す番号);
		看板S[何番オブか].図柄セット(リール配置[渡す番号]);
    }
	/// <summary>
	/// Gives the five objects consecutive indices starting two before x, wrapping; with Length 10
	/// and x 0 they get 8, 9, 0, 1, 2, and 配布リール番号 becomes 3.
	/// </summary>
	public void 初期絵柄番号割り振り(int x)
    {
		x -= 2;
		if(x<0)
        {
			x = リール配置.Length + x;
        }
		リール番号と絵柄を配布(0,x);
		x++;
		if (x >= リール配置.Length)
		{
			x = リール配置.Length - x;
		}
		リール番号と絵柄を配布(1, x);
		x++;
		if (x >= リール配置.Length)
		{
			x = リール配置.Length - x;
		}
		リール番号と絵柄を配布(2, x);
		x++;
		if (x >= リール配置.Length)
		{
			x = リール配置.Length - x;
		}
		リール番号と絵柄を配布(3, x);
		x++;
		if (x >= リール配置.Length)
		{
			x = リール配置.Length - x;
		}
		リール番号と絵柄を配布(4, x);
		x++;
		if (x >= リール配置.Length)
		{
			x = リール配置.Length - x;
		}
		配布リール番号 = x;
	}
	/// <summary>
	/// Same assignment as 初期絵柄番号割り振り(0).
	/// </summary>
	public void 旧初期絵柄番号割り振り()
    {
		リール番号と絵柄を配布(0, リール配置.Length - 2);
		リール番号と絵柄を配布(1, リール配置.Length - 1);
		リール番号と絵柄を配布(2, 0);
		リール番号と絵柄を配布(3, 1);
		リール番号と絵柄を配布(4, 2);
		配布リール番号 = 3;
	}
	public void 窓に見えてるリール番号チェック()
    {
		for(int 今回=0;今回<=4;今回++)
        {
			// Window band is local y between 0 and 0.6; if no object is in it, the previous values
			// stay.
			if(表示オブ[今回].transform.localPosition.y>0&&表示オブ[今回].transform.localPosition.y < 0.6)
            {
				今出現リール番号 = 看板S[今回].現在リール番号;
				今出現看板オブ番号 = 今回;
			}
		}
    }
	public int 現在リール番号は何番か()
    {
		return 今出現リール番号;
    }
	/// <summary>
	/// Slows to 1/4, to 1/8 two indices on, to 1/16 four on, then halts once the window object
	/// reaches y 0; with Length 10 and start 9 it waits for 1, then 3.
	/// </summary>
	public IEnumerator 停止動作()
    {
		停止させ中フラグ = true;
		int 一時保存 = 現在リール番号は何番か();
		リールスピード変更(リールスピード / 4);
		if(一時保存+2> リール配置.Length-1)
        {
			yield return new WaitUntil(() => 現在リール番号は何番か() == 一時保存 +2- リール配置.Length );
			リールスピード変更(リールスピード / 8);
        }
		else
        {
			yield return new WaitUntil(() => 現在リール番号は何番か() == 一時保存 +2);
			リールスピード変更(リールスピード / 8);
		}
		if (一時保存+4 > リール配置.Length - 1)
		{
			yield return new WaitUntil(() => 現在リール番号は何番か() == 一時保存 +4- リール配置.Length );
			リールスピード変更(リールスピード / 16);
		}
		else
		{
			yield return new WaitUntil(() => 現在リール番号は何番か() == 一時保存 +4);
			リールスピード変更(リールスピード / 16);
		}
		// Rechecks whichever object is in the window each frame.
		yield return new WaitUntil(() => 表示オブ[今出現看板オブ番号].transform.localPosition.y <= 0);
		リールスピード変更(0);
		停止させ中フラグ = false;
		回転中フラグ = false;
		番号指定停止中フラグ = false;
		効果音.音鳴らす(6);
		出目結果 = リール配置[現在リール番号は何番か()];
    }

	public void リール番号指定停止(int x)
    {
		番号指定停止中フラグ = true;
		停止指定番号 = x;
	}
	public void 停止の番号待ち()
    {
		// Starts stopping four indices early, since the coroutine runs four on; with target 2 and
		// Length 10 it waits for 8.
		if(停止指定番号-4<0)
        {
			if (現在リール番号は何番か() == リール配置.Length+(停止指定番号 - 4))
			{
				番号指定停止中フラグ = false;
				StartCoroutine("停止動作");
			}
		}
		else if(現在リール番号は何番か() == 停止指定番号-4)
        {
			番号指定停止中フラグ = false;
			StartCoroutine("停止動作");
		}
	}
	public void 回転開始()
    {
		回転開始スイッチ = true;
    }
	public void 回転惰性停止()
    {
		停止スイッチ = true;
    }
	public void 絵柄点滅()
    {
		看板S[今出現看板オブ番号].点滅();
	}
}
