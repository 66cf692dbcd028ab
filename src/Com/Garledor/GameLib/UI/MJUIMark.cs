/*
 * Stores a free-form string on a game object in a serialized field, so the inspector can set it
 * and code can read or change it through Value.
 */
using Com.Garledor.GameLib.UI;
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    public class MJUIMark : MJBehaviour
    {
        [SerializeField]
        private string value = string.Empty;
        /// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public string Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

    }
}
