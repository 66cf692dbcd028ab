/*
 * Wraps one pooled fish. Update forwards each frame to FishMoveController.FishMoveAction. The Init
 * methods push position, depth, speed, id and kind into this object and into the move and
 * collision controllers before the fish swims. On a catch, FishCatchEnd stores the score, target
 * position, catcher id and gun count and pauses the tween. FishCatchEndRecycle then spends those
 * fields on coin and score popups and returns the halo and the fish to the
 * LYPYGame3DFishSpawnManager pool; FishRecycle takes the same pool path without any reward
 * effects. Kinds 41 to 45 also switch the fishModeAnimation clips between "Move" and "Play".
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 
/// 这个类是每条鱼的容器，控制鱼的两方面
/// 
/// 1.控制鱼的移动，移动分为两种情况第一种是自动移动的鱼Lerp移动，第二种是响应服务器的曲线移动
/// 
/// 2.鱼的碰撞检测，检查是否在屏幕内
/// 
/// </summary>
public class FishContainer : MonoBehaviour {
    /// <summary>
    /// Kind number that selects special handling: 15–18 and 20 set lock flags in Init3DModeFish, 40
    /// swaps a material, and 41–45 use the Move/Play clips.
    /// </summary>
    public int fish_kind = 0;
    /// <summary>
    /// 鱼的唯一标识
    /// </summary>
    public int fish_id;

    /// <summary>
    /// 鱼的移动控制器
    /// </summary>
    [HideInInspector]
    public FishMoveController moveController;
    /// <summary>
    /// Child holding the visible fish; InitFishDepth moves only this child along z, leaving the
    /// container's own position to the movement code.
    /// </summary>
    public GameObject gameFish;
    /// <summary>
    /// 鱼的碰撞检测
    /// </summary>
    [HideInInspector]
    public FishPlayerController fishPlayerController;

    /// <summary>
    /// Catch results kept between FishCatchEnd and FishCatchEndRecycle. Only the FishCatchEnd
    /// overloads write them, and no recycle path clears them, so a reused container keeps the
    /// previous values until its next catch.
    /// </summary>
    private ulong end_fish_score = 0;
    private Vector3 end_position;
    private int end_catch_charid = 0;
    /// <summary>
    /// Divisor for the extra-coin count; only the public FishCatchEnd overload sets it.
    /// </summary>
    private int gunFireNumber;
    /// <summary>
    /// 3d功能鱼动画
    /// </summary>
    [HideInInspector]
    public Animation fishModeAnimation;

    /// <summary>
    /// Set true by both Init methods and false by both FishCatchEnd overloads.
    /// </summary>
    public bool FishActive = true;

    /// <summary>
    /// Optional halo that is pooled separately. Each recycle path reparents it under the spawn
    /// manager, returns it to the pool and nulls this reference so it cannot be returned twice.
    /// </summary>
    public GameObject haloGameObject;

    /// <summary>
    /// Shown for 2.2 seconds by FishPlayAnimationEnd; it must carry a FishSpecialEffectAnimation
    /// component.
    /// </summary>
    public GameObject fishCatchEndEffectObj;

    // 更新渲染
    void Update()
    {
        // FishMoveAction only acts during curved moves (trace_type 1); straight moves are driven
        // entirely by iTween.
        moveController.FishMoveAction();
    }

    public void InitFishMaterial(Material fishMaterial)
    {
    }

    /// <summary>
    /// 更新鱼容器位置
    /// </summary>
    /// <param name="position"></param>
    public void InitLocalPosition(Vector3 position)
    {
        // Local position, so it is relative to whatever parent the fish currently has.
        gameObject.transform.localPosition = position;
    }
    /// <summary>
    /// 设置鱼的深度
    /// </summary>
    /// <param name="fishDepth"></param>
    public void InitFishDepth(float fishDepth)
    {
        // The fish child is placed at the given depth and the halo 10 units further along z, e.g.
        // depth 5 puts the fish at z 5 and the halo at z 15.
        gameFish.transform.localPosition = new Vector3(0, 0, fishDepth);
        if (haloGameObject != null)
        {
            haloGameObject.transform.localPosition = new Vector3(0, 0, fishDepth + 10f);
        }
    }

    /// <summary>
    /// 初始化游动速度
    /// </summary>
    /// <param name="speed">速度</param>
    public void InitFishSpeed(float speed)
    {
        // Stored as a twentieth of the given value and multiplied by 60 when a tween starts, so
        // speed 2 becomes xSpeed 0.1 and an iTween speed of 6.
        moveController.xSpeed = speed/20;
    }

    /// <summary>
    /// 界面外移动的鱼，当返回到界面内的时候初始化
    /// </summary>
    /// <param name="fishKind"></param>
    /// <param name="fish_id"></param>
    public void InitSwitchSceenFish(int fishKind, int fish_id, float initAngle = 180.0f)
    {    
        // Re-initialises a fish that re-enters the screen. Ids go to both controllers and the
        // rotation defaults to 180 degrees about z. InitControllerWork clears the lock flags, so
        // this path never marks the fish as big or boss.
        FishActive = true;
        this.fish_id = fish_id;
        fish_kind = fishKind;
        fishPlayerController.fishID = fish_id;
        moveController.fishID = fish_id;
        moveController.fish_kind = fish_kind; 
        
        gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, initAngle));
        fishPlayerController.InitControllerWork();
        fishPlayerController.fishID = fish_id;
        // Kinds 41–45 are forced from the "Play" clip back to "Move"; fishModeAnimation must be
        // set for these kinds.
        if (fish_kind >= 41 && fish_kind <= 45)
        {
            fishModeAnimation.Stop("Play");
            fishModeAnimation.Play("Move");
        }
    }

    /// <summary>
    /// 初始化鱼材质
    /// </summary>
    /// <param name="fishMaterial"></param>
    public void Init3DFishMaterial(Material fishMaterial)
    {
        // Only kind 40 is handled; every other kind leaves the materials untouched.
        switch (fish_kind)
        {
            case 40:
                {
                    // Renderer.materials returns a copy of the array, so slot 1 is replaced in the
                    // copy and the whole array is assigned back; the renderer needs at least two
                    // materials.
                    Material[] materials = renderer.materials;
                    materials[1] = fishMaterial;
                    renderer.materials = materials;

                    break;
                }
        }
    }

    /// <summary>
    /// 初始化3d功能鱼
    /// </summary>
    /// <param name="fishid"></param>
    /// <param name="fishkind"></param>
    /// <param name="jiao"></param>
    public void Init3DModeFish(int fishid, int fishkind, float jiao)
    {
        // Unlike InitSwitchSceenFish, this does not touch the Animation clips. The lock flag is
        // set after InitControllerWork, because that call clears both flags.
        FishActive = true;
        fish_id = fishid;
        fish_kind = fishkind;
        moveController.fishID = fishid;
        moveController.fish_kind = fish_kind;
        gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, jiao));
        fishPlayerController.InitControllerWork();
        fishPlayerController.fishID = fish_id;
        // Kind 20 enables the boss lock callbacks and kinds 15–18 the big-fish callbacks; because
        // of the else-if, a kind never gets both.
        if(FishIsBoss(fish_kind))
            fishPlayerController.IsLookBoss = true;
        else if(FishIsBig(fish_kind))
            fishPlayerController.IsLookFish = true;
    }
    bool FishIsBig(int fish_kind)
    {
        switch (fish_kind)
        {
            case 15:
            case 16:
            case 17:
            case 18:
            return true;
            default: { return false; }

        }
    }
        bool FishIsBoss(int fish_kind)
    {
        switch (fish_kind)
        {
            case 20:
            return true;
            default: { return false; }

        }
    }
    /// <summary>
    /// 鱼资源回收站
    /// </summary>
    public void FishRecycle(){
        // The running iTween is destroyed, not just disabled, so it cannot keep moving the pooled
        // object or fire its completion callback.
        iTween tween = gameObject.GetComponent<iTween>();
        if (tween != null)
        {
            Destroy(tween);
        }

        if (haloGameObject != null)
        {
            // Reparenting before recycling detaches the halo from this fish, so fish and halo go
            // back to the pool as separate objects.
            haloGameObject.transform.parent = LYPYGame3DFishSpawnManager.Instance.gameObject.transform;
            LYPYGame3DFishSpawnManager.Instance.OnRecycle(haloGameObject);
            haloGameObject = null;
        }

        LYPYGame3DFishSpawnManager.Instance.OnRecycle(gameObject);
    }
    /// <summary>
    /// 鱼死亡回收站
    /// </summary>
    public void FishCatchEndRecycle()
    {
        // Reward effects only run for a positive score; a score of zero skips straight to cleanup.
        if (end_fish_score > 0)
        {
            //金币动画掉落       
            GameObject coinObj = LYPYGameSpawnManager.OnSpwanCoin();
            // The main coin starts at the fish's x/y at z -20 and flies to the stored end position
            // at z 4. Only this coin receives the score, gun count and catcher id.
            coinObj.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, -20);
            NewCoinController coinController = coinObj.GetComponent<NewCoinController>();
            coinController.InitNewCoinControllerData(end_fish_score, gunFireNumber, end_catch_charid);
            coinController.MoveToCoinEndPosition(new Vector3(end_position.x, end_position.y, 4), 0);
            AudioManager.Instance.PlayMusic("sound_coin", 0.4f , false );
            // Extra coins per side are score ÷ gun count ÷ 2 in integer division, capped at 3, and
            // gunFireNumber must be non-zero here. For example, score 40 with gun 5 gives 40/5/2 =
            // 4, capped to 3: three coins right, three left, plus the main coin.
            int count = (int)(end_fish_score / (ulong)gunFireNumber / 2);
            if (count > 3)
            {
                count = 3;
            }
            
            // Right-side coins step 5 units in x and 0.5 in y per index: i 0 gives (5, 0.5), i 2
            // gives (15, 1.5). They pass i + 1 as the second argument, where the main coin passed
            // 0.
            for (int i = 0; i < count ; ++ i)
            {
                coinObj = LYPYGameSpawnManager.OnSpwanCoin();
                coinObj.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, -20) + new Vector3(5 * (i + 1), 0.5f * (i + 1) , 0);
                coinController = coinObj.GetComponent<NewCoinController>();
                coinController.MoveToCoinEndPosition(new Vector3(end_position.x, end_position.y, 4), i + 1);
            }
            // Mirror of the loop above with negative x offsets, so the coins fan out
            // symmetrically.
            for (int i = 0; i < count; ++i)
            {
                coinObj = LYPYGameSpawnManager.OnSpwanCoin();
                coinObj.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, -20) + new Vector3(-5 * (i + 1), 0.5f * (i + 1), 0);
                coinController = coinObj.GetComponent<NewCoinController>();
                coinController.MoveToCoinEndPosition(new Vector3(end_position.x, end_position.y, 4), i + 1);
            }
            //飘分动画
            double CharID = (double)LuaScriptMgr.Instance.lua["golbal_lkpy_game_my_CharID"];
            // The id comes from a Lua global as a double and is truncated; the score popup only
            // appears when it equals the catcher id.
            int CharIDInt = (int)CharID;
            if (end_catch_charid == CharIDInt)
            {
                //飘分动画
                GameObject scoreObj = LYPYGameSpawnManager.OnSpwanCatchFishScore();
                CatchFishScoreInfo catchFishScoreInfo = scoreObj.GetComponent<CatchFishScoreInfo>();
                catchFishScoreInfo.SetFishScore(end_fish_score);
                scoreObj.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, -30);
                // Catcher ids 3 and 4 get the popup rotated 180 degrees; every other id gets it
                // upright.
                if (end_catch_charid == 3 || end_catch_charid == 4)
                {
                    scoreObj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 180));
                }
                else
                {
                    scoreObj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
                }

            }
        }

        // Clearing path and trace_type stops FishMoveAction from rotating the pooled fish. It also
        // satisfies StartLineMove's requirement of trace_type 0.
        moveController.path = null;
        moveController.trace_type = 0;
        iTween tween = gameObject.GetComponent<iTween>();
        if (tween != null)
        {
            Destroy(tween);
        }

        if (haloGameObject != null)
        {
            haloGameObject.transform.parent = LYPYGame3DFishSpawnManager.Instance.gameObject.transform;
            LYPYGame3DFishSpawnManager.Instance.OnRecycle(haloGameObject);
            haloGameObject = null;
        }

        LYPYGame3DFishSpawnManager.Instance.OnRecycle(gameObject);
    }

    /// <summary>
    /// 鱼被捕获，停止移动并回收
    /// </summary>
    public void FishCatchEnd(ulong fish_score, Vector3 position, int catchCharid, int gunNumber)
    {
        // Fields are stored first because FishCatchEndRecycle reads them instead of taking
        // parameters. StopFishMove only disables the tween, which the recycle then destroys.
        this.gunFireNumber = gunNumber;
        this.end_catch_charid = catchCharid;
        end_fish_score = fish_score;
        end_position = position;
        FishActive = false;

        moveController.StopFishMove();
        FishCatchEndRecycle();
    }
    /// <summary>
    /// 鱼死亡处理
    /// </summary>
    /// <param name="fish_score"></param>
    /// <param name="position"></param>
    void FishCatchEnd(ulong fish_score, Vector3 position)
    {
        // This overload leaves gunFireNumber and end_catch_charid untouched, so the recycle uses
        // their previously stored values.
        end_fish_score = fish_score;
        end_position = position;
        FishActive = false;

        moveController.StopFishMove();
        
        // Kinds below 41 recycle at once. Kinds 41–45 first play the "Play" clip and a delayed
        // effect, and FishPlayAnimationEnd recycles them afterwards. Kinds above 45 take neither
        // branch.
        if (fish_kind < 41)
        {
            FishCatchEndRecycle();
        }
        else if (fish_kind >= 41 && fish_kind <= 45)
        {
            fishModeAnimation.Stop("Move");
            fishModeAnimation.Play("Play");
            StartCoroutine(FishPlayAnimationEnd());
        }
    }

    IEnumerator FishPlayAnimationEndForNormalFish()
    {
        // Waits 1.2 seconds, then takes the same recycle path.
        yield return new WaitForSeconds(1.2f);

        FishCatchEndRecycle();
    }

    IEnumerator FishPlayAnimationEnd()
    {
        // Sequence: 1 second of the "Play" clip, then 2.2 seconds of the catch effect. The clip is
        // then reset to "Move" so the pooled fish swims normally next time, and the fish is
        // recycled.
        yield return new WaitForSeconds(1f);
        FishSpecialEffectAnimation play = fishCatchEndEffectObj.GetComponent<FishSpecialEffectAnimation>();
        fishCatchEndEffectObj.SetActive(true);
        play.StartNetAnimation();
        yield return new WaitForSeconds(2.2f);
        fishCatchEndEffectObj.SetActive(false);
        play.AnimationSotpDestoryResource();
        if (fish_kind >= 41 && fish_kind <= 45)
        {
            fishModeAnimation.Stop("Play");
            fishModeAnimation.Play("Move");
        }
        FishCatchEndRecycle();
    }

    public void StopFishModeAnimation()
    {
        // Stop without a clip name stops every clip on this Animation.
        fishModeAnimation.Stop();
    }
}
