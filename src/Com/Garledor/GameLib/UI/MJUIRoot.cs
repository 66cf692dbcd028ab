/*
 * Scales the UI root every frame, in the editor as well as at runtime, so a 960x640 design fits
 * the screen. Start sets the child UI camera's orthographic size to 1, giving a view two world
 * units tall. Resize then applies a uniform scale of 2 divided by the design height that should
 * fill the screen.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;
using System.Linq;

namespace Com.Garledor.GameLib.UI
{
    [ExecuteInEditMode]
    [AddComponentMenu("MJ/UI/MJUIRoot")]
    public class MJUIRoot : MJUIWidget
    {
        public int baseHeight = 640;
        public int baseWidth = 960;
        private Transform mTrans;
        /// <summary>
        /// Fixed design aspect ratio; it does not follow changes to baseWidth or baseHeight.
        /// </summary>
        private float baseFact = 1.5f;
        protected virtual void Start()
        {
            UICamera _cam = gameObject.GetComponentInChildren<UICamera>();
            if (_cam != null)
            {
                Camera cam = _cam.GetComponent<Camera>();
                if (cam != null)
                {
                    cam.orthographicSize = 1f;
                }
            }
        }

        protected virtual void Awake()
        {
            mTrans = transform;
        }


        public int activeHeight
        {
            get
            {
                return Mathf.Max(2, Screen.height);
            }
        }

        void Update()
        {
            // mTrans is assigned in Awake, so nothing runs before that.
            if (mTrans != null)
            {
                float tempFact = Screen.width / (Screen.height * 1.0f);
                Debug.LogError("tempFact : " + tempFact);

                if (Mathf.Abs(baseFact - tempFact) <= float.Epsilon)
                {
                    Debug.LogError("Normal Size ");

                    Resize(baseHeight);
                }
                else if ((baseFact - tempFact) < 0)
                {
                    Debug.LogError("Wide Size ");
                    Resize(baseHeight);
                }
                else
                {
                    Debug.LogError("UnWide Size ");
                    // On screens narrower than 3:2, the height is chosen so the full base width
                    // fits. On 1024x768 it is 960/1.333, which is 720, giving a scale of 2/720.
                    Resize(baseWidth / tempFact);
                }
            }
        }

        void Resize(float height)
        {
            Debug.Log("Size");
            float size = 2f / height;

            Vector3 t = mTrans.localScale;
            // The scale is written only when some axis differs from the target.
            if (Mathf.Abs(t.x - size) > float.Epsilon ||
                Mathf.Abs(t.y - size) > float.Epsilon ||
                Mathf.Abs(t.z - size) > float.Epsilon)
                mTrans.localScale = new Vector3(size, size, size);

        }
    }
}
