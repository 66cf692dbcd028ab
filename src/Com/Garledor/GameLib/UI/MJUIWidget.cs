/*
 * Base for the UI widgets here: it finds an MJUIMark on the same object on demand and shows or
 * hides the object through NGUITools.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    public class MJUIWidget : MJBehaviour
    {

        MJUIMark mMark = null;
        public MJUIMark Mark
        {
            get
            {
                // Repeats the lookup on each access while no mark is attached.
                if (mMark == null)
                {
                    mMark = gameObject.GetComponent<MJUIMark>();
                }
                return mMark;
            }
        }

        public bool IsDispaly
        {
            get
            {
                return NGUITools.GetActive(gameObject);
            }
            set
            {
                NGUITools.SetActive(gameObject, value);
            }
        }

    }

}
