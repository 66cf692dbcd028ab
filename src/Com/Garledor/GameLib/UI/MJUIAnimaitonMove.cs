/*
 * Slides this object's local position between From and To. InitIn and InitOut snap it to one end;
 * AnimaitonIn tweens it to To and AnimationOut back to From over duration. Each stores the new
 * tween in tweener before calling the base method, so it is already set when that method runs.
 */
using UnityEngine;



namespace Com.Garledor.GameLib.UI
{
    [AddComponentMenu("MJ/UI/Animation/MJUIAnimaitonMove")]

    public class MJUIAnimaitonMove : MJUIAnimation
    {
        public Vector3 From;
        public Vector3 To;

        public Vector3 Scale = Vector3.one;

        public override void InitIn()
        {
            transform.localPosition = From;
        }

        public override void InitOut()
        {
            transform.localPosition = To;
        }

        public override void AnimaitonIn()
        {
            tweener = TweenPosition.Begin(gameObject, duration, To);
            base.AnimaitonIn();
        }

        public override void AnimationOut()
        {
            tweener = TweenPosition.Begin(gameObject, duration, From);
            base.AnimationOut();
        }

    }


}
