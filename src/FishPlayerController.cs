/*
 * Reacts to trigger contacts on a fish according to the other collider's name. Touching a fish
 * wall or the BrushesSceenFish object returns the halo and the fish to the
 * LYPYGame3DFishSpawnManager pool. Entering or leaving a bullet wall calls a Lua
 * GameBulletSendWeiget function, but only when the fish is flagged as big or boss.
 * FishContainer.Init3DModeFish sets these flags through the write-only IsLookFish and IsLookBoss
 * properties, and InitControllerWork clears them.
 */
using UnityEngine;
using System;

/// <summary>
/// 鱼碰撞检测，检测是否超出边界或者是发射物飞行到鱼的边界内
/// </summary>
public class FishPlayerController : MonoBehaviour {
    /// <summary>
    /// 当前鱼唯一标识号
    /// </summary>
    public int fishID;
    /// <summary>
    /// 进入碰撞范围
    /// </summary>
    int TriggerEnterIndex = 0;
    /// <summary>
    /// 退出碰撞范围
    /// </summary>
    int TriggerExitIndex = 0;

    /// <summary>
    /// Checked before the boss flag in both handlers, so if both were set only the big-fish Lua
    /// calls would run.
    /// </summary>
    bool isLookFish = false;
    public bool IsLookFish
    {
        set { isLookFish = value; }
    }

    bool isLookBoss = false;
    public bool IsLookBoss
    {
        set { isLookBoss = value; }
    }
    /// <summary>
    /// 人鱼播放结束
    /// </summary>
    void AnimationSpritePlayOneEnd()
    {
        // Unlike the trigger handlers, which look on this object, this finds the FishContainer on
        // the parent transform.
        FishContainer fishContainer = transform.parent.GetComponent<FishContainer>();
        fishContainer.FishCatchEndRecycle();
    }

    public void InitControllerWork()
    {
        // Both FishContainer init methods call this before setting any flag.
        TriggerEnterIndex = 0;
        TriggerExitIndex = 0;
        isLookFish = false;
        isLookBoss = false;
    }
    
    void OnTriggerEnter(Collider other)
    {
        // Fish walls and BrushesSceenFish take the same pool path. Names must match exactly,
        // because string Equals is case-sensitive.
        if (other.gameObject.name.Equals("ButtomFishWall") || other.gameObject.name.Equals("LeftFishWall") || other.gameObject.name.Equals("RightFishWall") || other.gameObject.name.Equals("TopFishWall"))
        {
            FishContainer  fishContainer = gameObject.GetComponent<FishContainer>();
        
            if (fishContainer.haloGameObject != null)
            {
                fishContainer.haloGameObject.transform.parent = LYPYGame3DFishSpawnManager.Instance.gameObject.transform;
                LYPYGame3DFishSpawnManager.Instance.OnRecycle(fishContainer.haloGameObject);
                fishContainer.haloGameObject = null;
            }
            LYPYGame3DFishSpawnManager.Instance.OnRecycle(gameObject);
        }
        else if (other.gameObject.name.Equals("BulletButtomWall") || other.gameObject.name.Equals("BulletLeftWall") || other.gameObject.name.Equals("BulletRightWall") || other.gameObject.name.Equals("BulletTopWall"))
        {
            // Counts bullet-wall entries. The Lua call passes this object and fishID.
            TriggerEnterIndex++;     
            
            if (isLookFish)
            {
                LuaScriptMgr lua = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
                lua.CallLuaFunction("GameBulletSendWeiget.GigFishOnTriggerEnter",gameObject, fishID);         
            }
            else if (isLookBoss)
            {
                LuaScriptMgr lua = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
                lua.CallLuaFunction("GameBulletSendWeiget.BossFishOnTriggerEnter", gameObject, fishID);
            }
        }
        else if (other.gameObject.name.Equals("BrushesSceenFish"))
        {
            FishContainer fishContainer = gameObject.GetComponent<FishContainer>();

            if (fishContainer.haloGameObject != null)
            {
                fishContainer.haloGameObject.transform.parent = LYPYGame3DFishSpawnManager.Instance.gameObject.transform;
                LYPYGame3DFishSpawnManager.Instance.OnRecycle(fishContainer.haloGameObject);
                fishContainer.haloGameObject = null;
            }
            LYPYGame3DFishSpawnManager.Instance.OnRecycle(gameObject);
        }
    }
    void OnTriggerExit(Collider other)
    {
        // Exit calls run only for flagged fish. The Lua manager is looked up once, before choosing
        // between the big and boss calls.
        if (isLookFish || isLookBoss)
        {
            if (other.gameObject.name.Equals("BulletButtomWall") || other.gameObject.name.Equals("BulletLeftWall") || other.gameObject.name.Equals("BulletRightWall") || other.gameObject.name.Equals("BulletTopWall"))
            {
                TriggerExitIndex++;
                LuaScriptMgr lua = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");  
            
                if(isLookFish)
                {

                    lua.CallLuaFunction("GameBulletSendWeiget.GigFishOnTriggerExit", gameObject, fishID);
                }
                else if (isLookBoss)
                {
                    lua.CallLuaFunction("GameBulletSendWeiget.BossFishOnTriggerExit", gameObject, fishID);
                }
                
            }
        }
    }
}
