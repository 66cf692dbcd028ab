/*
 * Runs the TweenColor on the same object while active: OnEffect restarts it from the beginning and
 * OnDie stops it. On first use, its duration is lengthened by a random 0.1 to 0.2 seconds.
 */
using System;
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    /// <summary>
    /// 灯光效果  渐变透明  不定时
    /// </summary>
    public class MJUIEffectLighting : MJUIEffect
    {
        TweenColor tColor;
        private TweenColor TColor
        {
            get
            {
                if (tColor == null)
                {
                    tColor = GetComponent<TweenColor>();
                    tColor.duration += UnityEngine.Random.Range(0.1f, 0.2f);
                }
                return tColor;
            }
        }
        public override void OnEffect()
        {
            TColor.enabled = true;
            TColor.ResetToBeginning();
        }
        public override void OnDie()
        {
            TColor.enabled = false;
        }
    }
}
