/*
 * Button widget that raises plain click events and long-click events, optionally carrying the
 * widget's Mark value. OnPress records the press time and, at release, marks the press as long
 * once 600 ms have passed. OnClick reads that flag, plays a click sound unless IsTest, and then
 * fires either one long-click handler or both plain handlers. A child MJUIEffect, looked up
 * lazily, starts on enable and stops on disable.
 */
using System;
using UnityEngine;
using Identifier;

namespace Com.Garledor.GameLib.UI
{
    [AddComponentMenu("MJ/UIWidget/MJUIButton")]
    public class MJUIButton : MJUIWidget
    {

        public event MJAction OnBtnClick;
        public event MJAction<string> OnBtnClickSend;
        public event MJAction OnBtnLongClick;
        public event MJAction<string> OnBtnLongClickSend;

        public MJUISprite Background;


        MJUIEffect mEffect;
        public MJUIEffect Effect
        {
            get
            {
                if (mEffect == null)
                {
                    // GetComponentInChildren also searches this object itself.
                    mEffect = GetComponentInChildren<MJUIEffect>();
                }
                return mEffect;
            }
        }
        private void OnEnable()
        {
            if (Effect != null)
            {
                Effect.OnEffect();
            }
        }
        private void OnDisable()
        {
            if (Effect != null)
            {
                Effect.OnDie();
            }
        }

        bool longClick = false;
        DateTime longClickStartTimer;
        void OnPress(bool isPressed)
        {
            if (enabled)
            {
                if (isPressed)
                {
                    longClick = false;
                    longClickStartTimer = System.DateTime.Now;
                }
                else
                {
                    DateTime t = System.DateTime.Now;
                    double ms = t.Subtract(longClickStartTimer).TotalMilliseconds;
                    // Example: a release 750 ms after the press marks a long click, while 400 ms
                    // leaves the flag false from the press.
                    if (ms >= 600.0)
                        longClick = true;
                }
            }
        }

        void OnClick()
        {
            if (!IsTest)
            {
                PlaySound();
            }

            // When OnBtnLongClick has a handler, OnBtnLongClickSend is skipped. With no long-click
            // handler at all, a long click falls through to the plain click events.
            if (longClick && OnBtnLongClick != null)
            {
                OnBtnLongClick();
                return;
            }
            else if (longClick && OnBtnLongClickSend != null)
            {
                if (Mark != null)
                {
                    OnBtnLongClickSend(Mark.Value);
                }
                else
                {
                    // "NoMark" is sent when the widget has no Mark.
                    OnBtnLongClickSend("NoMark");
                }
                return;
            }

            if (OnBtnClick != null)
            {
                OnBtnClick();
            }

            if (OnBtnClickSend != null)
            {
                if (Mark != null)
                {
                    OnBtnClickSend(Mark.Value);
                }
                else
                {
                    OnBtnClickSend("NoMark");
                }
            }
        }

        void OnToolTip(bool show)
        {
            Debug.Log("MJUIButton===>OnToolTip");
        }

        void PlaySound()
        {
            AudioManager.Instance.PlaySFX("sound_button", 1f, false);
        }

    }
}
