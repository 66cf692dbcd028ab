/*
 * Scales the object between From and To. InitIn and InitOut snap the local scale to From or To,
 * and the in and out animations tween toward To or From over duration.
 */
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    /// <summary>
    /// UIAnimation Scale Class
    /// </summary>
    [AddComponentMenu("MJ/UI/Animation/MJUIAnimationScale")]
    public class MJUIAnimationScale : MJUIAnimation
    {
        public Vector3 From;
        public Vector3 To;

        public override void InitIn()
        {
	        UnityEngine.Debug.LogError("Init In");
            transform.localScale = From;
        }

        public override void InitOut()
        {
	        transform.localScale = To;
        }

        public override void AnimaitonIn() {
          // tweener must be assigned before the base call, since the base attaches the finish
          // callback to it.
          tweener = TweenScale.Begin(gameObject, duration, To);

          base.AnimaitonIn();
        }
        public override void AnimationOut() {
            tweener = TweenScale.Begin(gameObject, duration, From);
          base.AnimationOut();
        }
    }
}
