/*
 * Holds a floating catch score and sends its object back to the pool a fixed time after the score
 * is set.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 飘分：显示捕获的分数，showTime 秒后回收到 LYPYGameSpawnManager
/// </summary>
public class CatchFishScoreInfo : MonoBehaviour
{
    public ulong fishScore;
    public float showTime = 1.5f;

    public void SetFishScore(ulong score)
    {
        fishScore = score;
        StartCoroutine(Recycle());
    }

    IEnumerator Recycle()
    {
        // Waits in scaled game time.
        yield return new WaitForSeconds(showTime);
        LYPYGameSpawnManager.Instance.OnRecycle(gameObject);
    }
}
