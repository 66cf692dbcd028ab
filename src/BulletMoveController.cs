/*
 * Each frame moves along transform.up; at 60 fps, deltaTime of 1/60 gives exactly speed units.
 */
using UnityEngine;

/// <summary>
/// 子弹沿自身的上方向移动，speed 是每帧（60帧/秒）的移动距离
/// </summary>
public class BulletMoveController : MonoBehaviour
{
    public float speed;

    void Update()
    {
        gameObject.transform.position += gameObject.transform.up * (speed * 60 * Time.deltaTime);
    }
}
