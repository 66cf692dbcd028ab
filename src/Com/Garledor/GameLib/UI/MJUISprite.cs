/*
 * Gives code a simple way to change the image, tint and size of the UISprite it controls. That
 * sprite is either the one assigned in the inspector or the one found on the same object.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    [AddComponentMenu("MJ/UIWidget/MJUISprite")]
    public class MJUISprite : MJUIWidget
    {
        public UISprite mSprite = null;
        public UISprite sprite
        {
            get
            {
                if (mSprite == null)
                {
                    mSprite = GetComponent<UISprite>();
                    // The error is logged on every access while no UISprite is found, since the
                    // lookup repeats.
                    if (mSprite == null)
                    {
                        Debug.LogError("The MJUISprite Can't Find The UISprite!");
                    }
                }

                return mSprite;
            }
        }

        public void SetSprite(string spriteName)
        {
            // Empty names are ignored; otherwise the object is shown before the image changes.
            // Setting a colour does not show it.
            if (spriteName == string.Empty) return;
            if (sprite != null)
            {
                IsDispaly = true;
                sprite.spriteName = spriteName;
            }
        }
        public void SetSprite(Color color)
        {
            if (sprite != null)
            {
                sprite.color = color;
            }
            else
            {
                Debug.LogError("MJUISprite Set Color Error!!");
            }
        }

        public void MakePixelPerfect()
        {
            if (sprite != null)
            {
                sprite.MakePixelPerfect();
            }
        }

    }
}
