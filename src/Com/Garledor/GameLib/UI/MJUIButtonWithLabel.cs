/*
 * Button with an optional label whose text is read and written through SignStr. With no label, the
 * getter returns an empty string and the setter does nothing.
 */
using UnityEngine;
using Identifier;

namespace Com.Garledor.GameLib.UI
{
    /// <summary>
    /// UIButton withLabelClass
    /// 这个类主要为了 Mahjong的表现（UI上Button 带文字的）可以用统一的方法来操作。
    /// </summary>
    [AddComponentMenu("MJ/UIWidget/MJUIButtonWithLabel")]
    public class MJUIButtonWithLabel : MJUIButton
    {
        public MJUILabel label;

        public string SignStr
        {
            get
            {
                if (label != null)
                {
                    return label.Text;
                }
                return string.Empty;
            }
            set
            {
                if (label != null)
                {
                    label.Text = value;
                }
            }
        }
    }
}
