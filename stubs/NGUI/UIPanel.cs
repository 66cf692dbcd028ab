/*
 * Stand-in for NGUI's panels and touch: UIPanel (clip region), SpringPanel (springs a panel to a
 * position in the frame loop), UICamera (the current touch), UIScrollView, UICenterOnChild,
 * UIAnchor, UIPlaySound and UIPlayTween as data holders.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
	float mAlpha = 1f;
	public int depth = 0;
	// Centre x, y and size z, w of the clip region, in the panel's local space.
	public Vector4 clipRange = Vector4.zero;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	// How far the rectangle min..max must move to sit inside the clip region (or, when larger, to cover it).
	public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
	{
		Vector2 areaMin = new Vector2(clipRange.x - clipRange.z * 0.5f, clipRange.y - clipRange.w * 0.5f);
		Vector2 areaMax = new Vector2(clipRange.x + clipRange.z * 0.5f, clipRange.y + clipRange.w * 0.5f);
		return new Vector3(Constrain(min.x, max.x, areaMin.x, areaMax.x), Constrain(min.y, max.y, areaMin.y, areaMax.y), 0f);
	}

	static float Constrain(float min, float max, float areaMin, float areaMax)
	{
		if (max - min > areaMax - areaMin)
		{
			if (min > areaMin) return areaMin - min;
			if (max < areaMax) return areaMax - max;
			return 0f;
		}
		if (min < areaMin) return areaMin - min;
		if (max > areaMax) return areaMax - max;
		return 0f;
	}
}

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	UIPanel mPanel;

	void Start() { mPanel = GetComponent<UIPanel>(); }

	void Update()
	{
		if (mPanel == null) mPanel = GetComponent<UIPanel>();
		Transform trans = transform;
		Vector3 before = trans.localPosition;
		Vector3 after = NGUIMath.SpringLerp(before, target, strength, RealTime.deltaTime);
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done) after = target;
		trans.localPosition = after;

		// The clip region stays where it was on screen.
		Vector3 offset = after - before;
		if (mPanel != null)
		{
			Vector4 cr = mPanel.clipRange;
			cr.x -= offset.x;
			cr.y -= offset.y;
			mPanel.clipRange = cr;
		}

		if (done)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}

public class UICamera : MonoBehaviour
{
	public enum ClickNotification { None, Always, BasedOnDelta }

	// One touch (or the mouse): where it is and how far it moved since it was pressed.
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 lastPos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
		public ClickNotification clickNotification = ClickNotification.Always;
	}

	public static int currentTouchID = -1;
	public static MouseOrTouch currentTouch = null;
	// The camera that saw the current touch, and where its ray last hit a widget.
	public static Camera currentCamera = null;
	public static RaycastHit lastHit;
}

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();

	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;
	public OnDragNotification onMomentumMove;
	public OnDragNotification onStoppedMoving;
}

public class UICenterOnChild : MonoBehaviour
{
	public float springStrength = 8f;
	public SpringPanel.OnFinished onFinished;
}

public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	public Side side = Side.Center;
	public Vector2 relativeOffset = Vector2.zero;
}

public class UIPlaySound : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, Custom }

	public Trigger trigger = Trigger.OnClick;
	public float volume = 1f;
	public float pitch = 1f;
}

public class UIPlayTween : MonoBehaviour
{
	public GameObject tweenTarget;
	public int tweenGroup = 0;
	public AnimationOrTween.Trigger trigger = AnimationOrTween.Trigger.OnClick;
	public AnimationOrTween.Direction playDirection = AnimationOrTween.Direction.Forward;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
}
