/*
 * Wraps a UISlider, clamping values set from code and forwarding slider changes as an OnProgress
 * event with the new value.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    [AddComponentMenu("MJ/UIWidget/MJUIProgressBar")]
    public class MJUIProgressBar : MJUIWidget
    {
        private UISlider slider;
        public UISlider Slider
        {
            get
            {
                if (slider == null)
                {
                    // The change handler is registered by method name only on the lookup that
                    // finds the slider, so it is added once. Changes made before Slider is first
                    // read raise no event.
                    slider = GetComponent<UISlider>();

                    if (slider != null)
                        EventDelegate.Add(slider.onChange, new EventDelegate(this, "OnSliderChange"));
                }
                if (slider == null)
                {
                    Debug.LogError("The MJUIProgressBar Havn't Attach UISlider");
                }
                return slider;
            }
        }
        public void OnSliderChange()
        {
            if (OnProgress != null)
                OnProgress(Slider.value);
        }

        public float Value
        {
            set
            {
                // Only the upper bound is clamped; values below zero go to the slider unchanged.
                if (value > 1)
                {
                    Slider.value = 1;
                }
                else
                {
                    Slider.value = value;
                }
            }
            get
            {
                return Slider.value;
            }
        }

        /// <summary>
        /// 进度条事件
        /// </summary>
        public event MJAction<float> OnProgress;
    }
}
