/*
 * Fits a widget to the running screen relative to a 960x640 design resolution. On the first enable
 * it caches the object's local x and its widget size, or its local scale when no UIWidget is
 * attached. Every frame it then recomputes the x position, the width, or both width and height
 * from those cached values, according to Mode. All modes scale by the screen's aspect ratio
 * divided by the design ratio of 1.5.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    public class MJUIOffset : MJUIWidget
    {
        public enum AdjustMode
        {
            /// <summary>
            /// Background
            /// </summary>
            Background = 0,
            /// <summary>
            /// OffsetX
            /// </summary>
            Width = 1,

            Scale = 2,
        }

        public bool ForceScale;
        public AdjustMode Mode = AdjustMode.Width;
        private UIWidget mWidget;
        private float cacheX;
        private float cacheS;
        private float cacheWidth;
        private float cacheHeight;
        /// <summary>
        /// Guards the cache so re-enabling does not capture values that Adjust has already changed,
        /// which would compound the scaling.
        /// </summary>
        private bool isInit = false;
        static Vector2 bScreen = new Vector2(960.0f, 640.0f);
        private UIWidget _Widget
        {
            get
            {
                if (mWidget == null)
                {
                    mWidget = GetComponent<UIWidget>();
                }
                return mWidget;
            }
        }
        private void Init()
        {
            if (!isInit)
            {

                isInit = true;
                cacheX = transform.localPosition.x;
                // Cached x as a fraction of the design width.
                cacheS = cacheX / (bScreen.x);

                // This lookup also stores the widget in mWidget, which the adjust methods test
                // directly.
                if (_Widget != null)
                {
                    cacheWidth = _Widget.width;
                    cacheHeight = _Widget.height;
                }
                else
                {
                    cacheWidth = transform.localScale.x;
                    cacheHeight = transform.localScale.y;
                }
            }
        }

        void Start()
        {
            Init();
            Adjust();
        }

        void OnEnable()
        {
            Start();
        }

        void Update()
        {
            Adjust();
        }
        void Adjust()
        {
            switch (Mode)
            {
                case AdjustMode.Background:
                    AdjustBackground();
                    break;
                case AdjustMode.Width:
                    AdjustOffsetX();
                    break;
                case AdjustMode.Scale:
                    AdjustScale();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Scales the cached x by aspect over 1.5. A cached x of 100 on a 1920x1080 screen gives
        /// 100/960*1920*(640/1080), about 118.5.
        /// </summary>
        private void AdjustOffsetX()
        {
            // 根据设计屏幕算出来的参数  
            float _posX = cacheS * Screen.width * (bScreen.y / Screen.height);
            Vector3 _pos = transform.localPosition;
            _pos.x = _posX;
            transform.localPosition = _pos;
        }
        /// <summary>
        /// Auto Adjust Scale  =>Cut The Edge Image of widget
        /// </summary>
        private void AdjustBackground()
        {
            // mWidget is set by Init only when a UIWidget exists; without one, the local x scale
            // is stretched instead of the width. A cached width of 960 on 1920x1080 gives
            // 960*2/1.6875, about 1137.8, floored to 1137 plus 4.
            if (mWidget == null)
            {
                Vector3 _scale = transform.localScale;
                _scale.x = cacheWidth * (Screen.width / bScreen.x) / (Screen.height / bScreen.y);
                transform.localScale = _scale;
            }
            else
            {
                _Widget.width = Mathf.FloorToInt((cacheWidth * (Screen.width / bScreen.x) / ((Screen.height / bScreen.y)))) + 4;
            }
        }

        private void AdjustScale()
        {
            // Skips screens wider than 3:2 unless ForceScale is set. A 1024x768 screen passes, and
            // both sizes are multiplied by about 0.889.
            if (!ForceScale && Screen.height * 1.0f / Screen.width < 0.6666667f) return;
            if (mWidget == null)
            {
                Vector3 _scale = transform.localScale;

                _scale.x = cacheWidth * (Screen.width / bScreen.x) / (Screen.height / bScreen.y);
                _scale.y = cacheHeight * (Screen.width / bScreen.x) / (Screen.height / bScreen.y);

                transform.localScale = _scale;
            }
            else
            {
                _Widget.width = Mathf.FloorToInt((cacheWidth * (Screen.width / bScreen.x) / ((Screen.height / bScreen.y)))) + 4;
                _Widget.height = Mathf.FloorToInt((cacheHeight * (Screen.width / bScreen.x) / ((Screen.height / bScreen.y)))) + 4;
            }
        }



    }
}
