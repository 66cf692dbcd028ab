/*
 * Slides the object's local position among Bottom, Middle and Top, with Middle as the shown place.
 * UpWard enters from Bottom and leaves to Top, while DownWard enters from Top and leaves to
 * Bottom. Each animation first jumps to its start point and then tweens to the target over
 * duration.
 */
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    public class MJUIAnimationScroll : MJUIAnimation
    {
        public enum Direction
        {
            UpWard,
            DownWard
        }

        public Direction direction;

        public Vector3 Bottom = Vector3.zero;
        public Vector3 Middle = Vector3.zero;
        public Vector3 Top = Vector3.zero;

        public override void InitIn() {
            transform.localPosition = Middle;
        }

        public override void InitOut() {
            // Places the object at the entry point for the current direction, matching where a
            // later AnimaitonIn starts from.
            switch (direction) {
                case Direction.UpWard:
                transform.localPosition = Bottom;
                break;
                case Direction.DownWard:
                transform.localPosition = Top;
                break;
            }
        }

        public override void AnimaitonIn() {
            switch (direction)
            {
                case Direction.UpWard:
                SetAnimation(Bottom, Middle);
                break;
                case Direction.DownWard:
                SetAnimation(Top, Middle);
                break;
            }
            base.AnimaitonIn();
        }

        /// <summary>
        /// Snaps to from before tweening, so the move never starts from a stale position.
        /// </summary>
        public void SetAnimation(Vector3 from, Vector3 to) {
            transform.localPosition = from;
            tweener = TweenPosition.Begin(gameObject, duration, to);
        }

        public override void AnimationOut() {
            switch (direction)
            {
                case Direction.UpWard:
                SetAnimation(Middle, Top);
                break;
                case Direction.DownWard:
                SetAnimation(Middle, Bottom);
                break;
            }
          base.AnimationOut();
        }
    }
}
