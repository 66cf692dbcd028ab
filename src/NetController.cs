/*
 * Collects the ids of fish a net touches and, for the local player's shots only, hands them to a
 * Lua function. InitNetData must run first: it stores the shot data, reads two limits from Lua
 * globals and sizes the collider. StartBigFishNetCatchFish then seeds the list and starts a 0.2
 * second wait, during which OnTriggerEnter keeps adding fish. The list sent therefore holds the
 * seed plus whatever was touched in that window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NetController: MonoBehaviour
{
	private int NetCreatFishKind;

	public int char_id = -1;
	public int bullet_id;
	public int bullet_kind;
	public int bullet_mulriple;

	private int catchFishCount;

	private int myCharID = -1;
	private int CriticalFishKind = 17;
	private int MaxNumberOfFishOnce;//单张网一次性最多捉上限
	private ArrayList catchFishList = new ArrayList();
	public void InitNetData (int char_id, int bullet_id, int bullet_kind, int bullet_mulriple, int NetRadius, int mycharid)
	{
		catchFishCount = 0;

		this.char_id = char_id;
		this.bullet_id = bullet_id;
		this.bullet_kind = bullet_kind;
		this.bullet_mulriple = bullet_mulriple;

		myCharID = mycharid;
		// Lua numbers arrive boxed as double, so they are unboxed as double and then truncated; a
		// missing global unboxes null and throws.
		CriticalFishKind = (int)(double)LuaScriptMgr.Instance.lua["CriticalFishKind"];
		MaxNumberOfFishOnce = (int)(double)LuaScriptMgr.Instance.lua["MaxNumberOfFishOnce"];


		InitBoxCollider (NetRadius);
	}
	
	/// <summary>
	/// 大炮用网的捕获
	/// </summary>
	public void StartBigFishNetCatchFish (int creatFishID,int fishKind)
	{
		// The fish that created the net always goes first and is not counted against
		// MaxNumberOfFishOnce.
		catchFishList.Clear();
		catchFishList.Add(creatFishID);
		NetCreatFishKind=fishKind;

		if (char_id == myCharID) {
			StartCoroutine (SendCatchBigFishNetCatchFish ());
		}
	}

	public IEnumerator SendCatchBigFishNetCatchFish ()
	{
		yield return new WaitForSeconds (0.2f);

		LuaScriptMgr uluaMgr = AppFacade.Instance.GetManager<LuaScriptMgr> ("LuaScriptMgr");

		uluaMgr.CallLuaFunction ("GameBulletSendWeiget.CatchNetFishListSendServer", bullet_id, bullet_kind, bullet_mulriple, char_id, catchFishList);
	} 

	/// <summary>
	/// 初始化碰撞区域
	/// </summary>
	private void InitBoxCollider (int NetRadius)
	{ 
		BoxCollider boxCollider = gameObject.GetComponent<BoxCollider> ();
		int radius = NetRadius;//子弹显示直径（区别碰撞直径）
		// An integer radius over 360f gives a float, e.g. 180 gives 0.5. Kinds 1 and 2 then get a
		// 1.0 by 0.5 box, kind 3 a 0.75 square and kind 4 a 1.0 square; any other kind keeps the
		// collider's existing size.
		float scale = radius / 360f;

		switch ((BulletKind)bullet_kind) {
		case BulletKind.BULLET_KIND_1_NORMAL:
		case BulletKind.BULLET_KIND_2_NORMAL:
		case BulletKind.BULLET_KIND_1_ION:
		case BulletKind.BULLET_KIND_2_ION:
			boxCollider.size = new Vector3 (2f * scale, 1.0f, scale);
			break;

		case BulletKind.BULLET_KIND_3_NORMAL:
		case BulletKind.BULLET_KIND_3_ION:
			boxCollider.size = new Vector3 (1.5f * scale, 1.0f, 1.5f * scale);
			break;

		case BulletKind.BULLET_KIND_4_NORMAL:
		case BulletKind.BULLET_KIND_4_ION:
			boxCollider.size = new Vector3 (2f * scale, 1.0f, 2f * scale);
			break;
		}
	}
		
	/// <summary>
	/// 与鱼相碰计算逻辑
	/// </summary>
	private void OnTriggerEnter (Collider other)
	{
		// The check runs before the increment, so with a limit of 3 up to four fish are added
		// besides the seed.
		if(catchFishCount>MaxNumberOfFishOnce){
			return;
		}

		if (other.gameObject.name.StartsWith ("FishKind")) {
			FishContainer fishContainer = other.gameObject.GetComponent<FishContainer> ();
			if (fishContainer.FishActive) {

				if (char_id == myCharID) {
					if (catchFishList.Contains (fishContainer.fish_id) == false) {
						// A fish qualifies only if its kind is no higher than both the creating
						// fish's kind and the critical kind.
						if(fishContainer.fish_kind<=NetCreatFishKind && fishContainer.fish_kind<=CriticalFishKind){
							catchFishList.Add (fishContainer.fish_id);
							catchFishCount++;
						}

					}
				} 
			}
		}
	}
}
