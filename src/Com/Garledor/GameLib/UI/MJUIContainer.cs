/*
 * Exposes the MJUIAnimation on the same object, cached on first lookup. While none is found, each
 * access looks again.
 */
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    [AddComponentMenu("MJ/UIWidget/MJUIContainer")]
    public class MJUIContainer : MJUIWidget
    {
        MJUIAnimation mMJUIAnimation;

        public MJUIAnimation UIAnimation
        {
            get
            {
                if (mMJUIAnimation == null)
                {
                    mMJUIAnimation = GetComponent<MJUIAnimation>();
                }
                return mMJUIAnimation;
            }
        }
    }
}
