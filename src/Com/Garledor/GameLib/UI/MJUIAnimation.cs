/*
 * Base for UI in/out transitions. A subclass starts a tween, stores it in tweener, then calls the
 * base AnimaitonIn or AnimationOut, which makes that tween's finish raise OnAniInFinish or
 * OnAniOutFinish. InitIn and InitOut snap to a start state and do nothing here.
 */
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    public class MJUIAnimation : MJBehaviour
    {
        protected UITweener tweener;
        public float duration = 0.5f;
        public event MJAction OnAniInFinish;
        public event MJAction OnAniOutFinish;

        public virtual void AnimaitonIn()
        {
            SetFinishDelegate(AniInFinish);
        }
        public virtual void AnimationOut()
        {
            SetFinishDelegate(AniOutFinish);
        }

        public virtual void InitIn()
        {
            
        }
        public virtual void InitOut()
        {
            
        }

        private void SetFinishDelegate(EventDelegate.Callback onAniFinish)
        {
            if (tweener != null)
            {
                // EventDelegate.Set replaces earlier finish callbacks, so only the latest in or
                // out handler fires.
                EventDelegate.Set(tweener.onFinished, onAniFinish);
            }
        }

        private void AniInFinish()
        {
            if (OnAniInFinish != null) OnAniInFinish();
        }

        private void AniOutFinish()
        {
            if (OnAniOutFinish != null) OnAniOutFinish();
        }
    }
}
