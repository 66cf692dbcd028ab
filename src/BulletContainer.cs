/*
 * Root of a pooled bullet: Lua places and turns it, sets the speed on its BulletMoveController and
 * swaps the material on the child bullet's renderer.
 */
using UnityEngine;

/// <summary>
/// 子弹容器，Lua 设置子弹的位置、角度、速度和材质
/// </summary>
public class BulletContainer : MonoBehaviour
{
    public GameObject bullet;
    public BulletMoveController moveController;
    public BulletController bulletController;
    public int bullet_id;
    public BulletKind bullet_kind;
    public int bullet_mulriple;
    public int lock_fishid;

    public void InitLocalPosition(Vector3 position)
    {
        gameObject.transform.localPosition = position;
    }

    /// <summary>
    /// 子弹的飞行方向（绕z轴）
    /// </summary>
    public void InitLocalRotation(float angle)
    {
        // The angle is in degrees; 90 turns the bullet's up axis, which BulletMoveController
        // follows, from +Y to −X.
        gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, angle));
    }

    public void InitBulletSpeed(int speed)
    {
        moveController.speed = speed;
    }

    public void InitBulletMaterial(Material material)
    {
        bullet.renderer.material = material;
    }
}
