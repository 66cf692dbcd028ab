using UnityEngine;


namespace Com.Garledor.GameLib.UI
{
    /// <summary>
    /// Attaching this script to an object will make it draggable.
    /// Note that this script operates on the UIPanel, and as such the script should be placed on
    /// a game object that has one and it must be a parent of the objects you want to drag.
    /// </summary>
    [AddComponentMenu("MJ/UI/Widget/MJUIDragContainer")]
    public class MJUIDragContainer : MJUIWidget
    {
        public bool smoothDragStart = true;
        public bool iOSDragEmulation = true;

        // Cached and saved values
        Transform mTrans;
        bool mDragStarted = false;
        Vector2 mDragStartOffset = Vector2.zero;
        int mDragID = -10;
        bool mPressed = false;
        Plane mPlane;
        UIPanel mPanel;
        Vector3 mMomentum = Vector3.zero;
        Vector3 mLastPos;

        public delegate void OnDragFinished();

        /// <summary>
        /// Called when the dragging ends.
        /// </summary>

        public OnDragFinished onDragFinished;

        public UIPanel panel
        {
            get
            {
                mPanel = GetComponent<UIPanel>();
                return mPanel;
            }
        }

        /// <summary>
        /// Multiplier for the drag momentum.
        /// </summary>

        public float momentumAmount = 35f;

        /// <summary>
        /// Movement scaling factor (1, 0, 0) means only horizontal motion.
        /// </summary>

        public Vector3 scale = new Vector3(1f, 0f, 0f);

        public Vector3 currentMomentum
        {
            get { return mMomentum; }
            set { mMomentum = value; }
        }

        /// <summary>
        /// Disables the spring movement.
        /// </summary>

        public void DisableSpring()
        {
            SpringPanel sp = GetComponent<SpringPanel>();
            if (sp != null) sp.enabled = false;
        }

        void OnScaleSmall()
        {
            MJUIDragElement[] widgets = gameObject.GetComponentsInChildren<MJUIDragElement>();
            for (int i = 0; i < widgets.Length; i++)
            {
                widgets[i].OnScaleSmall();
            }
        }

        /// <summary>
        /// Handle a press or release on the draggable content.
        /// </summary>

        public void Press(bool pressed)
        {
            if (smoothDragStart && pressed)
            {
                mDragStarted = false;
                mDragStartOffset = Vector2.zero;
            }

            if (enabled && NGUITools.GetActive(gameObject))
            {
                if (!pressed && mDragID == UICamera.currentTouchID) mDragID = -10;
                mPressed = pressed;

                if (pressed)
                {
                    // Remove all momentum on press
                    mMomentum = Vector3.zero;
                    // Disable the spring movement
                    DisableSpring();

                    // Remember the hit position
                    mLastPos = UICamera.lastHit.point;

                    // Create the plane to drag along
                    mPlane = new Plane(mTrans.rotation * Vector3.back, mLastPos);
                }

                if (!pressed && onDragFinished != null) onDragFinished();
            }
        }

        void Awake()
        {
            mTrans = transform;
            mPanel = GetComponent<UIPanel>();
        }
        void OnDestroy()
        {
        }
        void OnPanelChange() { }

        void Start()
        {
        }

        bool mCalculatedBounds = false;
        Bounds mBounds;

        /// <summary>
        /// Calculate the bounds used by the widgets.
        /// </summary>

        public Bounds bounds
        {
            get
            {
                if (!mCalculatedBounds)
                {
                    mCalculatedBounds = true;
                    mBounds = NGUIMath.CalculateRelativeWidgetBounds(mTrans, mTrans);
                }
                return mBounds;
            }
        }

        /// <summary>
        /// Move the scroll view by the specified world space amount.
        /// </summary>

        public void MoveAbsolute(Vector3 absolute)
        {
            Vector3 a = mTrans.InverseTransformPoint(absolute);
            Vector3 b = mTrans.InverseTransformPoint(Vector3.zero);
            MoveRelative(a - b);
        }

        /// <summary>
        /// Move the scroll view by the specified local space amount.
        /// </summary>

        public void MoveRelative(Vector3 relative)
        {
            mTrans.localPosition += relative;
            Vector4 cr = mPanel.clipRange;
            cr.x -= relative.x;
            cr.y -= relative.y;
            mPanel.clipRange = cr;
        }

        /// <summary>
        /// Drag the object along the specified direction.
        /// </summary>
        public void Drag()
        {
            if (enabled && NGUITools.GetActive(gameObject))
            {
                if (mDragID == -10) mDragID = UICamera.currentTouchID;
                UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;

                // Prevents the drag "jump".
                if (smoothDragStart && !mDragStarted)
                {
                    mDragStarted = true;
                    mDragStartOffset = UICamera.currentTouch.totalDelta;
                }

                if (mPressed)
                {
                    OnScaleSmall();
                }

                Ray ray = smoothDragStart ? UICamera.currentCamera.ScreenPointToRay(UICamera.currentTouch.pos - mDragStartOffset) :
                                            UICamera.currentCamera.ScreenPointToRay(UICamera.currentTouch.pos);

                float dist = 0f;

                if (mPlane.Raycast(ray, out dist))
                {
                    Vector3 currentPos = ray.GetPoint(dist);
                    Vector3 offset = currentPos - mLastPos;
                    mLastPos = currentPos;

                    if (offset.x != 0f || offset.y != 0f)
                    {
                        offset = mTrans.InverseTransformDirection(offset);
                        offset.Scale(scale);
                        offset = mTrans.TransformDirection(offset);
                    }

                    // Adjust the momentum
                    mMomentum = Vector3.Lerp(mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);

                    // Move the scroll view
                    if (!iOSDragEmulation)
                    {
                        MoveAbsolute(offset);
                    }
                    else
                    {
                        Vector3 constraint = mPanel.CalculateConstrainOffset(bounds.min, bounds.max);

                        if (constraint.magnitude > 0.001f)
                        {
                            MoveAbsolute(offset * 0.5f);
                            mMomentum *= 0.5f;
                        }
                        else
                        {
                            MoveAbsolute(offset);
                        }
                    }
                }
            }
        }

        float mScroll = 0f;

        /// <summary>
        /// Apply the dragging momentum.
        /// </summary>

        void LateUpdate()
        {
            if (!Application.isPlaying) return;
            float delta = RealTime.deltaTime;

            // Apply momentum
            if (!mPressed)
            {
                mMomentum -= scale * (mScroll * 0.05f);

                if (mMomentum.magnitude > 0.0001f)
                {
                    mScroll = NGUIMath.SpringLerp(mScroll, 0f, 20f, delta);

                    // Move the scroll view
                    Vector3 offset = NGUIMath.SpringDampen(ref mMomentum, 9f, delta);
                    MoveAbsolute(offset);

                    if (mMomentum.magnitude < 0.0001f && onDragFinished != null) onDragFinished();
                    return;
                }
                else
                {
                    mScroll = 0f;
                    mMomentum = Vector3.zero;
                }
            }
            else mScroll = 0f;
            NGUIMath.SpringDampen(ref mMomentum, 9f, delta);
        }
    }
}
