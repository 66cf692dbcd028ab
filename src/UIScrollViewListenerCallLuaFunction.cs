/*
 * Hooks a scroll view's drag and move notifications to Lua functions.
 */
using UnityEngine;
using LuaInterface;

public class UIScrollViewListenerCallLuaFunction : MonoBehaviour
{
	/// <summary>
	/// The lambdas below read these fields when the scroll view raises each event, so a field can
	/// be set or changed after hooking. A null field makes its event do nothing.
	/// </summary>
	public LuaFunction DragStartedDelegateCallbackfunction;
	public LuaFunction DragFinisheddDelegateCallbackfunction;
	public LuaFunction MomentumMoveDelegateCallbackfunction;
	public LuaFunction StoppedMovingDelegateCallbackfunction;

	/// <summary>
	/// Fetched with GetComponent on each access, so a UIScrollView must be on this same GameObject
	/// whenever a hook method runs.
	/// </summary>
	UIScrollView ScrollView { get { return GetComponent<UIScrollView>(); } }

	public void UIScrollViewOnDragStarted()
	{
		// Assigning replaces any handler already on the event. The Lua function is called with no
		// arguments.
		ScrollView.onDragStarted = () => { if (DragStartedDelegateCallbackfunction != null) DragStartedDelegateCallbackfunction.Call(); };
	}

	public void UIScrollViewOnDragFinished()
	{
		ScrollView.onDragFinished = () => { if (DragFinisheddDelegateCallbackfunction != null) DragFinisheddDelegateCallbackfunction.Call(); };
	}

	public void UIScrollViewOnMomentumMove()
	{
		ScrollView.onMomentumMove = () => { if (MomentumMoveDelegateCallbackfunction != null) MomentumMoveDelegateCallbackfunction.Call(); };
	}

	public void UIScrollViewOnStoppedMoving()
	{
		ScrollView.onStoppedMoving = () => { if (StoppedMovingDelegateCallbackfunction != null) StoppedMovingDelegateCallbackfunction.Call(); };
	}
}
