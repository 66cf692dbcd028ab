/*
 * Plays a coin's spin animation and then flies the coin to a seat with iTween. When the flight
 * ends, the coin reports the win once to Lua and returns its object to the spawn pool.
 */
using UnityEngine;
using System.Collections;

public class NewCoinController : MonoBehaviour
{
	public Animation coinAnimation;
    private bool mainCoin;
    private ulong fishscore;
    private int gunfire;
    private int charid;

	public void InitNewCoinControllerData(ulong fishscore, int gunfire, int charid)
    {
        this.fishscore = fishscore;
        this.gunfire = gunfire;
        this.charid = charid;
        mainCoin = true;
	}

	public void MoveToCoinEndPosition(Vector3 endPosition, int dealy = 0)
	{
		AnimationState state = coinAnimation["Take 001"];
		state.speed = 1.6f;
		coinAnimation.Play("Take 001");

		StartCoroutine(CoinMoveAnimation(endPosition, dealy));
	}

	private IEnumerator CoinMoveAnimation(Vector3 endPosition, int dealy = 0)
	{
		yield return new WaitForSeconds(0.6f);

        // Flight time grows by 0.3 s per step up to 24 and by 0.1 s per step after that: 10 gives
        // 4.0 s, 24 gives 8.2 s and 30 gives 8.8 s.
        if (dealy > 24)
        {
			iTween.MoveTo(this.gameObject, iTween.Hash(
				"position", endPosition,
				"easeType", iTween.EaseType.easeInOutCubic,
				"time", (1 + (2.4 * 3 + (dealy - 24) * 0.1f)),
				"oncomplete", "AnimationEnd"
            ));
        }
        else
        {
			iTween.MoveTo(this.gameObject, iTween.Hash(
				"position", endPosition,
				"easeType", iTween.EaseType.easeInOutCubic,
				"time", (1 + (0.3 * dealy)),
				"oncomplete", "AnimationEnd"
            ));
		}
	}

	/// <summary>
	/// iTween calls this by name through oncomplete. Clearing mainCoin means a pooled coin reports
	/// again only after another InitNewCoinControllerData.
	/// </summary>
	private void AnimationEnd()
	{
		if(mainCoin)
        {
			if (gunfire != 0)
			{
				// 由金币落地，显示中奖倍数
				LuaScriptMgr lua = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
				lua.CallLuaFunction("GameMainCoinZhuWeiget.ShowCatchFishCoinZhu", charid, fishscore, gunfire);
			}

            mainCoin = false;
		}

		LYPYGameSpawnManager.Instance.OnRecycle(this.gameObject);
	}
}
