/*
 * Lets code read and replace the image of the UITexture on this object, which is found on first
 * use.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    [AddComponentMenu("MJ/UIWidget/MJUITexture")]
    public class MJUITexture : MJUIWidget
    {

        private UITexture mUITexture;
        public UITexture UTexture
        {
            get
            {
                // The lookup repeats on each access while no UITexture is found.
                if (mUITexture == null)
                {
                    mUITexture = GetComponent<UITexture>();
                }
                return mUITexture;
            }
        }


        public Texture mainTexture
        {
            get
            {
                if (UTexture != null)
                {
                    return UTexture.mainTexture;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                setTexture(value);
            }
        }

        private void setTexture(Texture tex)
        {
            // Null textures are ignored, so assigning null leaves the current image instead of
            // clearing it. Without a UITexture nothing happens.
            if (UTexture != null && tex != null)
            {
                UTexture.mainTexture = tex;
                return;
            }
        }




    }
}
