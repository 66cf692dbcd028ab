using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
	/// <summary>
	/// Can be used on panels or lists, and MJUIDragContainer. Manages the centering on an object
	/// that's dragged and gets released within the specified threshold from the center.
	/// </summary>
	[AddComponentMenu("MJ/UI/Widget/MJUIDragCenter")]
	public class MJUIDragCenter : MJUIWidget
	{
		public SpringPanel.OnFinished onFinished;
		public float springStrength = 8.0f;

		MJUIDragContainer mDrag;
		GameObject mCenteredObject;

		public GameObject centeredObject { get { return mCenteredObject; } }

		void OnEnable() { Recenter(); }

		void Start() { OnEnable(); }

		/// <summary>
		/// Callback triggered by the drag script when dragging stops.
		/// </summary>

		void OnDragFinished()
		{
			if (enabled)
				Recenter();
		}

		public event MJAction<GameObject> OnCenterFixed;

		/// <summary>
		/// Recenter the draggable list on the center-most child.
		/// </summary>

		public void Recenter()
		{
			if (mDrag == null)
			{
				mDrag = NGUITools.FindInParents<MJUIDragContainer>(gameObject);

				if (mDrag == null)
				{
					Debug.LogWarning(GetType() + " requires " + typeof(MJUIDragContainer) + " on a parent object in order to work", this);
					enabled = false;
					return;
				}
				mDrag.onDragFinished = OnDragFinished;
			}

			if (mDrag.panel == null) return;

			// Calculate the panel's center in world coordinates
			Vector4 clip = mDrag.panel.clipRange;
			Transform panelTrans = mDrag.panel.cachedTransform;
			Vector3 center = panelTrans.localPosition;
			center.x += clip.x;
			center.y += clip.y;
			center = panelTrans.parent.TransformPoint(center);

			// Offset this value by the momentum
			Vector3 offset = center - mDrag.currentMomentum * (mDrag.momentumAmount * 0.1f);
			mDrag.currentMomentum = Vector3.zero;

			// Determine the closest child
			float min = float.MaxValue;
			Transform closest = null;
			Transform trans = transform;

			for (int i = 0, imax = trans.childCount; i < imax; ++i)
			{
				Transform t = trans.GetChild(i);
				float sqrDist = Vector3.SqrMagnitude(t.position - offset);

				if (sqrDist < min)
				{
					min = sqrDist;
					closest = t;
				}
			}

			if (closest != null)
			{
				// Write down the selected object
				mCenteredObject = closest.gameObject;

				// Center the panel over the dragged object
				Vector3 localClosest = panelTrans.InverseTransformPoint(closest.position);
				Vector3 localCenter = panelTrans.InverseTransformPoint(center);
				Vector3 worldOffset = localClosest - localCenter;

				if (mDrag.scale.x == 0f) worldOffset.x = 0f;
				if (mDrag.scale.y == 0f) worldOffset.y = 0f;
				if (mDrag.scale.z == 0f) worldOffset.z = 0f;
				SpringPanel.Begin(mDrag.gameObject, panelTrans.localPosition - worldOffset, springStrength).onFinished = onFinished;

				mCenteredObject.GetComponent<MJUIDragElement>().OnScaleNormal();
				if(OnCenterFixed != null)OnCenterFixed(mCenteredObject);
			}
			else mCenteredObject = null;
		}
	}
}
