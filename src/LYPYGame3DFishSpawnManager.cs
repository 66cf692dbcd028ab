/*
 * Keeps a static reference to the first LYPYGame3DFishSpawnManager that runs Awake and clears it
 * in OnDestroy.
 */
using UnityEngine;
using Com.Garledor.Huanle.MJ;

/// <summary>
/// 3D鱼对象生成管理器
/// </summary>
public class LYPYGame3DFishSpawnManager : SpawnManager
{
    /// <summary>
    /// 单例
    /// </summary>
    private static LYPYGame3DFishSpawnManager instance = null;
    /// <summary>
    /// 单例
    /// </summary>
    public static LYPYGame3DFishSpawnManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        // A later instance's Awake leaves the stored one in place.
        if (instance == null)
        {
            instance = this;
        }
    }
    void OnDestroy()
    {
        if (instance != null)
        {
            instance = null;
        }
    }
}
