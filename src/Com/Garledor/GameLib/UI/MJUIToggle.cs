/*
 * Raises OnMJToggle with the UIToggle's current value when OnToggleChange is called. Nothing in
 * this class connects that method to the toggle, so it is wired from outside.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    public class MJUIToggle : MJUIWidget
    {

        UIToggle mUIToggle;

        public UIToggle Toggle
        {
            get
            {
                if (mUIToggle == null)
                {
                    mUIToggle = GetComponent<UIToggle>();
                }
                return mUIToggle;
            }
        }

        public void OnToggleChange()
        {
            if (OnMJToggle != null)
                OnMJToggle(Toggle.value);
        }



        public event MJAction<bool> OnMJToggle;

    }
}
