/*
 * Switch widget that slides a thumb to the right or left of a background sprite and sets the
 * background's state On or Off. Init must run before IsToggle is set, since it records the world
 * center, the thumb's travel and its local height. A click flips the state first and then raises
 * OnBtnToggle with the new value.
 */
using UnityEngine;
using Identifier;

namespace Com.Garledor.GameLib.UI
{
    /// <summary>
    /// Custom Lib.
    /// 自定义UISwitch组件
    /// 需求：1.第一次自动适配大小 2.响应按钮事件
    /// 方案：1.使用Dsprite拉伸图片，根据Thumb的scale自动适配大小 2. 按钮控制位置。   
    /// </summary>
    public class MJUIDynamicToggle : MJUIWidget
    {
        public MJUIDynamicSprite Dsprite;
        public MJUISprite Thumb;

        bool mIsToggle;
        float mOffsetSize;
        float mThumbY;

        Vector3 mCenter = Vector2.zero;

        public event MJAction<bool> OnBtnToggle;

        public override void Init()
        {
            mCenter = transform.position;
            // Travel is half the width difference in world units. Example: widths 120 and 40 at
            // lossy scale 0.01 give 40 × 0.01 = 0.4.
            mOffsetSize = (Dsprite.sprite.width - Thumb.sprite.width) / 2f * transform.lossyScale.x;
            mThumbY = Thumb.transform.localPosition.y;
        }

        public void Init(bool isOpen)
        {
            Init();
            IsToggle = isOpen;
        }
        public bool IsToggle
        {
            get
            {
                return mIsToggle;
            }
            set
            {
                mIsToggle = value;
                MJOnToggle(mIsToggle);
            }
        }

        void MJOnToggle(bool isOn)
        {
            var thumbTrans = Thumb.transform;
            if (isOn)
            {
                Dsprite.Index = (int)MJToogleState.On;
                thumbTrans.position = mCenter + new Vector3(mOffsetSize, 0, 0);
            }
            else
            {
                Dsprite.Index = (int)MJToogleState.Off;
                thumbTrans.position = mCenter - new Vector3(mOffsetSize, 0, 0);
            }
            // Only x comes from the world center. The recorded local height is restored so the
            // thumb stays level.
            thumbTrans.localPosition = new Vector3(thumbTrans.localPosition.x, mThumbY, thumbTrans.localPosition.z);
        }

        void OnSwitch()
        {
            IsToggle = !IsToggle;
        }

        void OnClick()
        {
            OnSwitch();

            if (OnBtnToggle != null)
            {
                OnBtnToggle(mIsToggle);
            }
        }
    }
}
