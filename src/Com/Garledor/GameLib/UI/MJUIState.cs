/*
 * Sprite with an OnState hook that does nothing here; subclasses override it.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    public class MJUIState : MJUISprite
    {
        public string name = string.Empty;
        public virtual void OnState()
        {

        }
    }


}
