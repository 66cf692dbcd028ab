/*
 * Rocks the object while enabled. turnLeft and turnRight each tween z rotation from the current
 * angle to +12 or −12 degrees over 0.8 seconds, wait one second, then start the other, so the two
 * loop indefinitely. Disabling destroys every tweener on the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MJUIShake : MonoBehaviour
{
    private void OnEnable()
    {
        StartCoroutine(turnLeft());
    }

    private void OnDisable()
    {
        ClearTweener();
    }

    //从左至右转动
    IEnumerator turnLeft()
    {
        OnTweenRotation(0.8f, transform.localEulerAngles, new Vector3(0, 0, 12), null);
        yield return new WaitForSeconds(1f);
        StartCoroutine(turnRight());
    }

    //从右至左转动
    IEnumerator turnRight()
    {
        OnTweenRotation(0.8f, transform.localEulerAngles, new Vector3(0, 0, -12), null);
        yield return new WaitForSeconds(1f);
        StartCoroutine(turnLeft());
    }

    /// <summary>
    /// Swings to −15 degrees over one second, waits 1.2 seconds, then swings to +15.
    /// </summary>
    IEnumerator Fish24EffectAnimation()
    {
        //从左至右转动
        OnTweenRotation(1f, transform.localEulerAngles, new Vector3(0, 0, -15), null);
        yield return new WaitForSeconds(1.2f);

        // 从右至左回到原来位置
        OnTweenRotation(1f, transform.localEulerAngles, new Vector3(0, 0, 15), null);
    }
    /// <summary>
    /// UITweener.Begin reuses or adds a TweenRotation, and its endpoints are then set. A duration
    /// of zero or less jumps straight to the end and disables the tween.
    /// </summary>
    public TweenRotation OnTweenRotation(float duration, Vector3 from, Vector3 to, EventDelegate.Callback OnFinish = null)
    {
        TweenRotation tween = UITweener.Begin<TweenRotation>(gameObject, duration);
        tween.from = from;
        tween.to = to;
        tween.onFinished.Add(new EventDelegate(OnFinish));
        if (duration <= 0)
        {
            tween.Sample(1, true);
            tween.enabled = false;
        }
        return tween;
    }
    //清除动画组件
    public void ClearTweener()
    {
       UITweener[] tweenArray = GetComponents<UITweener>(); 
       int length = tweenArray.Length;
       for (int i = 0; i < length; i++)
       {
           Destroy(tweenArray[i]); 
       }    
    }
}
