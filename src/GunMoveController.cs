/*
 * Plays a recoil on a gun object. StartMoveAction sets the gun's z rotation (and that of two extra
 * objects for the player's own gun), records the start time and starts the fire animation. Update
 * then pushes the object moveDistance along its local y over the first half of totalMoveTime,
 * brings it back over the second half, and finally snaps it to the position captured in Start.
 */
using UnityEngine;

/// <summary>
/// 这个类用于绑定到炮的位置缩进的obJect上
/// </summary>
public class GunMoveController : MonoBehaviour {

    /// <summary>
    /// 缩进开始的时间
    /// </summary>
    private float myTime;
    /// <summary>
    /// 缩进时间，出去2次缩进的量，实际播放0.5秒（负-正，正-负）
    /// </summary>
    private float totalMoveTime = 0.5f;
    /// <summary>
    /// 开始动作的标识
    /// </summary>
    private bool doMoveAction = false;
    /// <summary>
    /// 炮开火动作的距离移动距离
    /// </summary>
    private float moveDistance = 18f;
    /// <summary>
    /// 炮的初始移动坐标点
    /// </summary>
    private Vector3 localPosition;
    /// <summary>
    /// True pushes the gun toward -y during recoil; false pushes it toward +y.
    /// </summary>
    public bool upDirection = true;

    private float startTimer;

    public GunFireController fireController;

    private bool isMyGunController = false;

    public bool IsMyGunController
    {
        get { return isMyGunController; }
        set { isMyGunController = value; }
    }

    /// <summary>
    /// Rotated only when IsMyGunController is true, so both must be assigned in that case.
    /// </summary>
    public GameObject extraObject1, extraObject2;

	void Start () 
    {
        // Base position that every recoil frame is offset from, so repeated shots never drift.
        localPosition = gameObject.transform.localPosition;
	}

    void Update()
    {
        if (doMoveAction)
        {
            myTime = Time.time - startTimer;
            // Out leg: with 0.5 seconds total and 18 units, the offset at 0.125 s is 18 ×
            // 0.125/0.25 = 9, peaking at 18 at 0.25 s.
            if (myTime < totalMoveTime / 2.0f)
            {
                float distance = moveDistance * (myTime / (totalMoveTime / 2.0f));
                if (upDirection == false)
                {
                    Vector3 cur = new Vector3(localPosition.x, localPosition.y + distance, localPosition.z);
                    gameObject.transform.localPosition = cur;
                }
                else
                {
                    Vector3 cur = new Vector3(localPosition.x, localPosition.y - distance, localPosition.z);
                    gameObject.transform.localPosition = cur;
                }
            }
            else if(myTime >= totalMoveTime/ 2.0f && myTime <= totalMoveTime)
            {
                // Return leg: at 0.375 s the offset is 18 − 18 × 0.125/0.25 = 9, reaching 0 at 0.5
                // s.
                float distance = moveDistance - moveDistance * ((myTime - totalMoveTime / 2.0f) / (totalMoveTime / 2.0f));
                if (upDirection == false)
                {
                    Vector3 cur = new Vector3(localPosition.x, localPosition.y + distance, localPosition.z);
                    gameObject.transform.localPosition = cur;
                }
                else
                {
                    Vector3 cur = new Vector3(localPosition.x, localPosition.y - distance, localPosition.z);
                    gameObject.transform.localPosition = cur;
                }
            }
            else
            {
                ///process end
                gameObject.transform.localPosition = localPosition;
                doMoveAction = false;
            }
        }
    }
    /// <summary>
    /// 开火的时候炮台的移动
    /// </summary>
    /// <param name="rote">炮台的旋转方向</param>
    public void StartMoveAction(float rote)
    {
        gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, rote));
        if (isMyGunController)
        {
            extraObject1.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, rote));
            extraObject2.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, rote));
        }
        // Calling again mid-recoil restarts the timing from now; the offset is still computed from
        // the stored base position.
        startTimer = Time.time;
        doMoveAction = true;
        // The fire controller's parent is activated before its animation starts.
        fireController.transform.parent.gameObject.SetActive(true);
        fireController.StartGunFireAnimation();
    }
}
