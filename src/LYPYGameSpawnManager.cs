/*
 * Static helpers fetch named objects from the SpawnManager pool of the single LYPYGameSpawnManager
 * instance, reset their scale for this scene and return them. When the pool yields nothing, they
 * log an error and return null. The instance is claimed in Awake and cleared in OnDestroy, so the
 * helpers need a live manager.
 */
using UnityEngine;
using Com.Garledor.Huanle.MJ;

/// <summary>
/// 游戏对象生成管理器
/// </summary>
public class LYPYGameSpawnManager : SpawnManager
{
    /// <summary>
    /// 单例
    /// </summary>
    private static LYPYGameSpawnManager instance = null;
    /// <summary>
    /// 单例
    /// </summary>
    public static LYPYGameSpawnManager Instance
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

    }
    void OnDestroy()
    {
        if (instance != null)
        {
            instance = null;
        }
    }


    /// <summary>
    /// 正常游戏子弹的发射
    /// </summary>
    /// <returns></returns>
    public static BulletContainer OnSpwanBullet()
    {
        // Pool keys are exact names; the bullet's scale is reset to one before it is returned.
        GameObject result = Instance.Fetch("BulletContainer");
        if (result != null)
        {
            BulletContainer bullet = result.GetComponent<BulletContainer>();
            bullet.transform.localScale = Vector3.one;
            return bullet;
        }
        else
        {
            Debug.LogError("Spwan BulletContainer Error !!");
            return null;
        } 
        
    }


    /// <summary>
    /// 正常游戏子弹的网
    /// </summary>
    /// <returns></returns>
    public static GameObject OnSpwanBulletNet()
    {
        GameObject result = Instance.Fetch("BulletNet");
        if (result != null)
        {
            // Nets are scaled 36 × 1 × 36, stretching them in x and z while y stays at 1.
            result.transform.localScale = new Vector3(36, 1, 36);
             return result;
        }
        else
        {
            Debug.LogError("Spwan BulletNet Error !!");
            return null;
        }
    }


    /// <summary>
    /// 正常游戏金币
    /// </summary>
    /// <returns></returns>
    public static GameObject OnSpwanCoin()
    {
        GameObject result = Instance.Fetch("NewCoin");
        if (result != null)
        {
            result.transform.localScale = new Vector3(1, 1, 1);
            return result;
        }
        else
        {
            Debug.LogError("Spwan Coin Error !!");
            return null;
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
            // Score popups here are scaled to 0.1, unlike the UI manager's version, which uses 1.
            result.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            return result;
        }
        else
        {
            Debug.LogError("Spwan CatchFishScore Error !!");
            return null;
        }
    }

}
