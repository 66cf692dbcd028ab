/*
 * When its state triggers, moves the sprite to line up with this object in world space. Horizontal
 * aligns the x axis and Vertical aligns the y axis, and the other coordinates are kept.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    public class MJUIStateLocation : MJUIState
    {

        public enum Direction
        {
            Vertical, Horizontal
        }

        public Direction direction = Direction.Horizontal;

        /// <summary>
        /// Resolves through the inherited sprite getter: the inspector-assigned UISprite if set,
        /// otherwise the one on this object, in which case the move changes nothing.
        /// </summary>
        private UISprite sign
        {
            get
            {
                return sprite;
            }
        }

        public override void OnState()
        {
            if (sign == null)
            {
                Debug.LogError("Sign Hvan't Attach!");
                return;
            }
            Vector3 pos = sign.transform.position;
            switch (direction)
            {
                case Direction.Horizontal:
                    sign.transform.position = new Vector3(this.transform.position.x, pos.y, pos.z);
                    break;
                case Direction.Vertical:
                    sign.transform.position = new Vector3(pos.x, this.transform.position.y, pos.z);
                    break;
                default:
                    break;
            }


        }
    }
}
