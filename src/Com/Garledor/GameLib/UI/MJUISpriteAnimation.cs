/*
 * Plays a sprite animation found on this object or its children once, then hides the object when
 * it stops. ReStart shows it and rewinds the animation, and auto-play restarts it on every enable.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;


namespace Com.Garledor.GameLib.UI
{
    public class MJUISpriteAnimation : MJUIWidget
    {
        private UISpriteAnimation msAnimation;

        public bool isAutoPlay;
        private UISpriteAnimation sAnimation
        {
            get
            {
                if (msAnimation == null)
                {
                    // Requires a UISpriteAnimation; without one, isPlaying and ReStart hit a null
                    // reference.
                    msAnimation = gameObject.GetComponentInChildren<UISpriteAnimation>();
                }
                return msAnimation;
            }
        }

        void OnEnable()
        {
            if (isAutoPlay)
            {
                ReStart(); 
            }
        }


        public bool isPlaying
        {
            get
            {
                return sAnimation.isPlaying;
            }
        }

        public void ReStart()
        {

            gameObject.SetActive(true);
            sAnimation.ResetToBeginning();
        }

        void Update()
        {

            if (!isPlaying)
            {
                gameObject.SetActive(false);
            }
        }



    }
}
