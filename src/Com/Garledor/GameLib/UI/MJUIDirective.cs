/*
 * Shows one of several signs as selected. Setting Index stores it, switches the sign at that
 * position On and turns every other sign Off. An index outside the array turns all signs Off.
 */
using System;
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    /// <summary>
    /// btn controller
    /// </summary>
    [AddComponentMenu("MJ/UIWidget/MJUIDirective")]
    public class MJUIDirective : MJUIWidget
    {
        public MJUIDynamicSprite[] Signs;

        int mIndex = 0;
        public int Index {
            get {
                return mIndex;
            }
            set {
                mIndex = value;
                SetSignIndex(mIndex);
            }

        }

        void SetSignIndex(int index)
        {
            for (int i = 0; i < Signs.Length; i++)
            {
                if (i == index)
                {
                    Signs[i].Index = (int)MJUIDynamicSpriteState.On;
                }
                else
                {
                    Signs[i].Index = (int)MJUIDynamicSpriteState.Off;
                }
            }
        }
    }
}
