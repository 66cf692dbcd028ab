/*
 * Holds material arrays assigned in the inspector behind a static Instance. The first object to
 * run Awake claims Instance; later ones leave it unchanged, and it is null until that first Awake.
 */
using UnityEngine;

/// <summary>
/// 这个类负责存储任何界面需要使用的材质资源
/// </summary>
public class LKPYMaterialResourceManager : MonoBehaviour {

    public Material[] playerBulletMaterialList = null;
    public Material[] myBulletMaterialList = null;
    public Material[] meirenyuMaterialList = null;

    private static LKPYMaterialResourceManager instance = null;
    public static LKPYMaterialResourceManager Instance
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
}
