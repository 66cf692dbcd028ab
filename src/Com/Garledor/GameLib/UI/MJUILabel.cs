/*
 * Wraps the UILabel on the same object, caching it once found and logging an error on each access
 * while none exists. Text reads and writes the label's text and gives an empty string without a
 * label. height and width pass straight through to the label's size.
 */
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    /// <summary>
    /// 文字组件
    /// </summary>
    [AddComponentMenu("MJ/UIWidget/MJUILabel")]
    public class MJUILabel : MJUIWidget
    {
        UILabel mLabel;
        public UILabel label
        {
            get
            {
                if (mLabel == null)
                {
                    mLabel = GetComponent<UILabel>();
                }
                if (mLabel == null)
                {
                    Debug.LogError("UILabel Can't Find ! ");
                }
                return mLabel;
            }
        }

        public int height{
            get{
                return label.height;
            }
        }

        public int width {
            get{
                return label.width;
            }
        }

        public string Text
        {
            get
            {
                if (label != null)
                {
                    return label.text;
                }
                return string.Empty;
            }
            set
            {
                if (label != null)
                {
                    label.text = value;
                }
            }
        }
    }
}
