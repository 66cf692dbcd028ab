/*
 * Moves one fish with iTween at a tween speed of xSpeed × 60. The move is either a straight line
 * to moveEndPosition (trace_type 0) or a multi-point path (trace_type 1). During curved moves,
 * FishMoveAction, called each frame from FishContainer.Update, turns the fish to face its
 * direction of travel every fourth frame. When a tween finishes, iTween sends OnCompleteFish to
 * this object. That method resets the move state, returns the fish to the pool (with its halo for
 * kinds above 23) and calls the Lua RemoveScreenFish function with fishID. StopFishMove and
 * ContinuationFishMove pause and resume the move by toggling the iTween component.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 鱼容器生成移动的点串行合集用List存储，Lerp移动只需要2个坐标点
/// 
/// 曲线移动里初始化需要创建坐标点。
/// </summary>
public class FishMoveController : MonoBehaviour {
    /// <summary>
    /// 移动速度（作用：每帧移动距离）
    /// </summary>
    public float xSpeed = 0.002f;
    /// <summary>
    /// 竖直方向运动正负只取决于xSpeed，暂时没用
    /// </summary>
    public float ySpeed;
    /// <summary>
    /// z轴方向，主要用于游戏方向调整
    /// </summary>
    public float zSpeed;
    /// <summary>
    /// Lerp 吸引移动的坐标点
    /// </summary>
    public Vector3 moveEndPosition = Vector3.zero;

    /// <summary>
    /// 鱼的唯一id，用于检测鱼类型规则
    /// </summary>
    public int fishID;
    /// <summary>
    /// 鱼的分类
    /// </summary>
    public int fish_kind;

    /// <summary>
    /// 1表示播放曲线
    /// 0表示播放自动线性Lerp移动
    /// </summary>
    public int trace_type=0;
    /// <summary>
    /// 曲线移动的坐标点合集
    /// </summary>
    public List<Vector3> path;
    /// <summary>
    /// 用于自动修正鱼头要面对的方向
    /// 这个地方只做开始移动的时候控制了角度。（因为这个角度是和时间匹配的。
    /// </summary>
    private bool fixDirection = false;
    /// <summary>
    /// Frame counter for the every-fourth-frame rotation check; OnCompleteFish resets it.
    /// </summary>
    private int indexRotate = 0;
    /// <summary>
    /// Position at the last rotation update; each heading is measured from here to the current
    /// position, so it spans four frames of motion.
    /// </summary>
    private Vector3 prePosition;

    /// <summary>
    /// 增加一个移动轨迹到List
    /// </summary>
    /// <param name="item"></param>
    public void AddPath(Vector3 item)
    {
        // The list is created lazily, so path stays null until the first point; ClearPath and
        // OnCompleteFish set it back to null.
        if (path == null)
        {
            path = new List<Vector3>();
        }

        path.Add(item);
    }

    /// <summary>
    /// 清除List移动轨迹
    /// </summary>
    public void ClearPath()
    {
        if (path != null)
        {
            path.Clear();
        }
        path = null;
    }

    /// <summary>
    /// 更新鱼类的渲染播放，角度修正就在这个方法里
    /// </summary>
    public void FishMoveAction()
    {
        // Only curved moves rotate, and only after StartBEZIERMove sets fixDirection.
        // StartBEZIERMove does not set trace_type itself, so callers must set it to 1.
        if (trace_type == 1)
        {
            indexRotate++;
            // 判断是否修正鱼角度
            if (fixDirection && indexRotate % 4 == 0)
            {
                // 每隔4帧进行一次角度修正
                Vector3 currentPosition = gameObject.transform.position;
                double tan = 0;
                bool upDirection = false;
                bool leftDirection = false;
                // The slope uses absolute values and the quadrant is fixed below, which together
                // give the same result as atan2. Equal x gives an infinite tan and 90 degrees. A
                // fish that has not moved gives 0/0 = NaN, which the IsNaN check skips.
                // leftDirection is true when x grew.
                tan = System.Math.Abs(prePosition.y - currentPosition.y) / System.Math.Abs(prePosition.x - currentPosition.x);

                if (currentPosition.y > prePosition.y)
                {
                    upDirection = true;
                }
                if (currentPosition.x > prePosition.x)
                {
                    leftDirection = true;
                }
                float roteAngle = Mathf.Atan((float)tan) * Mathf.Rad2Deg;
                // Downward motion negates the angle. When x did not grow, the angle is mirrored
                // into 90..180 or -90..-180. Example: a move of (-1, +1) gives 45, then 180 − 45 =
                // 135; a move of (-1, -1) gives -45, then -180 + 45 = -135.
                if (upDirection == false)
                {
                    roteAngle = -1.0f * roteAngle;
                }
                if (leftDirection == false)
                {
                    if (upDirection == true)
                    {
                        roteAngle = 180.0f - roteAngle;
                    }
                    else
                    {
                        roteAngle = -180.0f - roteAngle;
                    }
                }
                try
                {
                    if(!float.IsNaN(roteAngle))
                        gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, roteAngle));
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                }
                // prePosition is refreshed only on rotation frames, so the next heading covers the
                // following four frames.
                prePosition = gameObject.transform.position;
            }
        }
    }

    /// <summary>
    /// 开始曲线移动
    /// </summary>
    /// <returns></returns>
    public iTween StartBEZIERMove()
    {
        // Fewer than three points logs an error and returns null without starting any movement.
        if (path != null && path.Count >= 3)
        {
            prePosition = gameObject.transform.position;
            // orienttopath is off because FishMoveAction handles rotation, and linear easing keeps
            // the speed constant; for example, xSpeed 0.1 gives speed 6.
            iTween tween = iTween.MoveTo(gameObject, iTween.Hash("path", path.ToArray(), "speed", xSpeed * 60, "orienttopath", false, "easetype", iTween.EaseType.linear,
               "oncomplete", "OnCompleteFish"));
       
            fixDirection = true;
            return tween;
        }
        else
        {
            Debug.LogError("StartBEZIERMove Error");
        }
        return null;
    }

    /// <summary>
    /// 开始吸引移动
    /// </summary>
    /// <returns></returns>
    public iTween StartLineMove()
    {
        // Vector3.zero means no target, since OnCompleteFish resets to it. Only x and y are
        // tweened, so z stays unchanged. Returns null when either condition fails.
        if (trace_type == 0 && moveEndPosition != Vector3.zero)
        {
            return iTween.MoveTo(gameObject, iTween.Hash("x", moveEndPosition.x, "y", moveEndPosition.y, "speed", xSpeed * 60, "orienttopath", false, "easetype", iTween.EaseType.linear,
               "oncomplete", "OnCompleteFish"));
        }
        return null;
    }

    /// <summary>
    /// 移动完成时回收事件
    /// </summary>
    void OnCompleteFish()
    {
        // Resets the state so the pooled object starts clean: no rotation, no target, no path and
        // straight-line mode.
        fixDirection = false;
        indexRotate = 0;
        moveEndPosition = Vector3.zero;
        path = null;
        trace_type = 0;
          
        iTween tween = gameObject.GetComponent<iTween>();
        if (tween != null)
        {
            Destroy(tween);
        }

        // Halo recycling here only runs for kinds above 23; the FishContainer is looked up on this
        // same object.
        if (fish_kind > 23)
        {
            FishContainer fishContainer = gameObject.GetComponent<FishContainer>();
            if (fishContainer.haloGameObject != null)
            {
                fishContainer.haloGameObject.transform.parent = LYPYGame3DFishSpawnManager.Instance.gameObject.transform;
                LYPYGame3DFishSpawnManager.Instance.OnRecycle(fishContainer.haloGameObject);
                fishContainer.haloGameObject = null;
            }
        }

        LYPYGame3DFishSpawnManager.Instance.OnRecycle(gameObject);

        // Lua is notified last, after the fish is already back in the pool.
        LuaScriptMgr lua = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        lua.CallLuaFunction("GameAddFishWeiget.RemoveScreenFish", fishID);
    }

    public void StopFishMove()
    {
        // Disabling pauses the tween in place instead of removing it, so ContinuationFishMove can
        // resume it.
        iTween tween = gameObject.GetComponent<iTween>();
        if (tween != null)
        {
            tween.enabled = false;
        }
    }

    public void ContinuationFishMove()
    {
        iTween tween = gameObject.GetComponent<iTween>();
        if (tween != null)
        {
            tween.enabled = true;
        }
    }

    public void FishCatchEnd()
    {
        // Only stops the heading correction; the tween itself keeps its state.
        fixDirection = false;
    }
}
