/*
 * UI-side counterpart of LYPYGameSpawnManager with the same singleton and pool pattern. It serves
 * the score popup at full scale and the MainGameCoinZhu effect at whatever scale it was pooled
 * with.
 */
using UnityEngine;
using Com.Garledor.Huanle.MJ;

/// <summary>
/// 界面对象生成管理器
/// </summary>
public class LYPYGameUISpawnManager : SpawnManager
{
    /// <summary>
    /// 单例
    /// </summary>
    private static LYPYGameUISpawnManager instance = null;
    /// <summary>
    /// 单例
    /// </summary>
    public static LYPYGameUISpawnManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {
        // Running Awake again re-claims Instance only if it is null by Start; an existing instance
        // is left in place.
        Awake();
    }
    void OnDestroy()
    {
        if (instance != null)
        {
            instance = null;
        }
    }

    /// <summary>
    /// 正常游戏飘分
    /// </summary>
    /// <returns></returns>
    public static GameObject OnSpwanCatchFishScore()
    {
        GameObject result = Instance.Fetch("CatchFishScore");
        if (result != null)
        {
            result.transform.localScale = new Vector3(1f, 1f, 1f);
            return result;
        }
        else
        {
            Debug.LogError("Spwan CatchFishScore Error !!");
            return null;
        }
    }

    /// <summary>
    /// 成功抓获的鱼金币特效
    /// </summary>
    /// <returns></returns>
    public static GameObject OnSpwanCatchFishCoinZhu()
    {
        // The scale is not reset, so the object keeps whatever scale it had in the pool.
        GameObject result = Instance.Fetch("MainGameCoinZhu");
        if (result != null)
        {
            return result;
        }
        else
        {
            Debug.LogError("Spwan CatchFishScore Error !!");
            return null;
        }
    }
}
