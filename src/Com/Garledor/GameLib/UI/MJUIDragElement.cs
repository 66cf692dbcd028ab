/*
 * Forwards press and drag input from an element to an MJUIDragContainer, set in the inspector or
 * else found among the parents at Start. It shrinks or restores the element with 0.2 second scale
 * tweens. The container calls OnScaleSmall while a press drags, and MJUIDragCenter calls
 * OnScaleNormal on the element it centers.
 */
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    /// <summary>
    /// Drag from elements,wiring up
    /// </summary>
    [AddComponentMenu("MJ/UI/Widget/MJUIDragElement")]
    public class MJUIDragElement : MJUIWidget
    {
        public MJUIDragContainer dragContainer;
        private void Start()
        {
            if (dragContainer == null)
            {
                dragContainer = NGUITools.FindInParents<MJUIDragContainer>(gameObject);
            }
        }

        void OnPress(bool pressed)
        {
            if (enabled && NGUITools.GetActive(gameObject) && dragContainer != null)
            {
                dragContainer.Press(pressed);
            }
        }

        void OnDrag(Vector2 delta)
        {
            if (enabled && NGUITools.GetActive(gameObject) && dragContainer != null)
            {
                dragContainer.Drag();
            }
        }
        public void OnScaleNormal()
        {
            TweenScale.Begin(gameObject, 0.2f, new Vector3(1f, 1f, 1f));
        }

        public void OnScaleSmall()
        {
            TweenScale.Begin(gameObject, 0.2f, new Vector3(0.7f, 0.7f, 1f));
        }
    }
}
