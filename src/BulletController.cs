/*
 * On hitting a live fish, a bullet spawns a net at its own position that catches with the bullet's
 * data, then returns its whole container to the pool.
 */
using UnityEngine;

/// <summary>
/// 子弹碰到鱼：在子弹的位置撒网（NetController 收集鱼，NetAnimation 播放），子弹回收
/// </summary>
public class BulletController : MonoBehaviour
{
    public int bullet_id;
    public int bullet_kind;
    public int bullet_mulriple;
    /// <summary>
    /// 锁定的子弹只打锁定的鱼
    /// </summary>
    public bool LockFish = false;
    public int LockFish_id;
    /// <summary>
    /// 为真时响应碰撞，撒网后为假，从池里取出时重新为真
    /// </summary>
    public bool doTriggerEnter = true;
    public int char_id;
    /// <summary>
    /// 替机器人发送捕获的鱼
    /// </summary>
    public bool helpAndroidSendCatchFish = false;

    /// <summary>
    /// 网的显示直径
    /// </summary>
    [SerializeField]
    private int netRadius = 360;

    void OnEnable()
    {
        doTriggerEnter = true;
    }

    void OnTriggerEnter(Collider other)
    {
        // Only colliders whose object name starts with FishKind are handled.
        if (!doTriggerEnter || !other.gameObject.name.StartsWith("FishKind"))
        {
            return;
        }
        FishContainer fishContainer = other.gameObject.GetComponent<FishContainer>();
        // Inactive fish are skipped, and a locked bullet ignores every fish but its target.
        if (!fishContainer.FishActive || (LockFish && fishContainer.fish_id != LockFish_id))
        {
            return;
        }
        doTriggerEnter = false;

        double CharID = (double)LuaScriptMgr.Instance.lua["golbal_lkpy_game_my_CharID"];
        // Lua numbers arrive as double, so the global is cast to int; a bullet sent for a robot
        // uses its own char_id instead.
        int myCharID = helpAndroidSendCatchFish ? char_id : (int)CharID;

        GameObject net = LYPYGameSpawnManager.OnSpwanBulletNet();
        net.transform.position = gameObject.transform.position;
        NetController netController = net.GetComponent<NetController>();
        netController.InitNetData(char_id, bullet_id, bullet_kind, bullet_mulriple, netRadius, myCharID);
        netController.StartBigFishNetCatchFish(fishContainer.fish_id, fishContainer.fish_kind);
        net.GetComponent<NetAnimation>().StartNetAnimation();

        // The pooled object is the parent BulletContainer, so that is what goes back, taking this
        // bullet with it.
        BulletContainer container = gameObject.GetComponentInParent<BulletContainer>();
        LYPYGameSpawnManager.Instance.OnRecycle(container.gameObject);
    }
}
