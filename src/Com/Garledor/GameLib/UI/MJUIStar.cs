/*
 * Shows a rating by activating the first Count star sprites and deactivating the rest.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    [AddComponentMenu("MJ/UIWidget/MJUIStar")]
    public class MJUIStar : MJUIWidget
    {
        public UISprite[] stars;
        private int mCount = 0;
        public int Count
        {
            get
            {
                return mCount;
            }
            set
            {
                // The raw value is kept, so Count reads back as set, while the display is capped
                // at the number of stars. With 5 stars, 7 shows 5, and zero or a negative value
                // shows none.
                mCount = value;
                if (mCount <= stars.Length)
                {
                    SetStarCount(mCount);
                }
                else
                {
                    SetStarCount(stars.Length);
                }
            }
        }

        private void SetStarCount(int count)
        {
            for (int i = 0; i < stars.Length; i++)
            {
                if (i < count)
                    stars[i].gameObject.SetActive(true);
                else
                    stars[i].gameObject.SetActive(false);
            }
        }



    }
}
