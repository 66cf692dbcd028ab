/*
 * Applies a tint and then a sprite name when its state triggers; an empty name keeps the current
 * image but still applies the tint.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    public class MJUIStateExpress : MJUIState
    {
        public string SpriteName;
        public Color color = Color.white;
        public override void OnState()
        {
            SetSprite(color);
            SetSprite(SpriteName);
        }

    }
}
