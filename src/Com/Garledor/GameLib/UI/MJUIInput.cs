/*
 * Wraps an NGUI input field. Reading value strips symbols through NGUITools.StripSymbols, while
 * writing sets the raw text. On submit, the stripped text goes to OnValueSubmit even when empty,
 * and a non-empty entry also deselects the field.
 */
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    /// <summary>
    /// 输入框组件
    /// </summary>

    [AddComponentMenu("MJ/UIWidget/MJUIInput")]
    public class MJUIInput : MJUIWidget
    {
        public UIInput mInput;

        public event MJAction<string> OnValueSubmit;

        /// <summary>
        /// 去掉特殊符号
        /// </summary>
        public string value
        {
            get
            {
                return NGUITools.StripSymbols(mInput.value);
            }
            set
            {
                mInput.value = value;
            }
        }

        void OnSubmit()
        {
            var inputValue = NGUITools.StripSymbols(mInput.value);
            if (!string.IsNullOrEmpty(inputValue))
            {
                mInput.selected = false;
            }

            if (OnValueSubmit != null)
            {
                OnValueSubmit(inputValue);
            }
        }
    }
}
