/*
 * Hooks the object's NGUI events to Lua functions: each UIEventListenerOn... call sets the
 * matching UIEventListener delegate to call the callback field of its kind with the object (and
 * the event's value).
 */
using UnityEngine;
using LuaInterface;

public class UIEventListenerCallLuaFunction : MonoBehaviour
{
	/// <summary>
	/// Each callback field is read when its event fires, not when the event is hooked. So a field
	/// may be set before or after the matching UIEventListenerOn... call, and a null field turns
	/// that event into a no-op.
	/// </summary>
	public LuaFunction voidDelegateCallbackfunction;
	public LuaFunction BoolDelegateCallbackfunction;
	public LuaFunction FloatDelegateCallbackfunction;
	public LuaFunction VectorDelegateCallbackfunction;
	public LuaFunction ObjectDelegateCallbackfunction;
	public LuaFunction KeyCodeDelegateCallbackfunction;

	/// <summary>
	/// Looked up again through UIEventListener.Get on every access, so each hook method targets the
	/// listener of this component's own GameObject.
	/// </summary>
	UIEventListener Listener { get { return UIEventListener.Get(gameObject); } }

	/// <summary>
	/// These handlers pass the sender to Lua; every handler except OnVoid also passes the event's
	/// value as a second argument.
	/// </summary>
	void OnVoid(GameObject go) { if (voidDelegateCallbackfunction != null) voidDelegateCallbackfunction.Call(go); }
	void OnBool(GameObject go, bool state) { if (BoolDelegateCallbackfunction != null) BoolDelegateCallbackfunction.Call(go, state); }
	void OnFloat(GameObject go, float delta) { if (FloatDelegateCallbackfunction != null) FloatDelegateCallbackfunction.Call(go, delta); }
	void OnVector(GameObject go, Vector2 delta) { if (VectorDelegateCallbackfunction != null) VectorDelegateCallbackfunction.Call(go, delta); }
	void OnObject(GameObject go, GameObject obj) { if (ObjectDelegateCallbackfunction != null) ObjectDelegateCallbackfunction.Call(go, obj); }
	void OnKeyCode(GameObject go, KeyCode key) { if (KeyCodeDelegateCallbackfunction != null) KeyCodeDelegateCallbackfunction.Call(go, key); }

	/// <summary>
	/// Each hook assigns with =, so it replaces any handler already on that listener event instead
	/// of adding to it.
	/// </summary>
	public void UIEventListenerOnClick() { Listener.onClick = OnVoid; }
	public void UIEventListenerOnSubmit() { Listener.onSubmit = OnVoid; }
	public void UIEventListenerOnDoubleClick() { Listener.onDoubleClick = OnVoid; }
	/// <summary>
	/// Hover, press, select and tooltip all go to OnBool, so one Lua function receives all four and
	/// cannot tell which one fired. The seven events routed to OnVoid share one function in the
	/// same way.
	/// </summary>
	public void UIEventListenerOnHover() { Listener.onHover = OnBool; }
	public void UIEventListenerOnPress() { Listener.onPress = OnBool; }
	public void UIEventListenerOnSelect() { Listener.onSelect = OnBool; }
	public void UIEventListenerOnScroll() { Listener.onScroll = OnFloat; }
	public void UIEventListenerOnDragStart() { Listener.onDragStart = OnVoid; }
	/// <summary>
	/// Drag hands its Vector2 delta to the vector callback, while drag start and drag end carry
	/// only the GameObject.
	/// </summary>
	public void UIEventListenerOnDrag() { Listener.onDrag = OnVector; }
	public void UIEventListenerOnDragOver() { Listener.onDragOver = OnVoid; }
	public void UIEventListenerOnDragOut() { Listener.onDragOut = OnVoid; }
	public void UIEventListenerOnDragEnd() { Listener.onDragEnd = OnVoid; }
	/// <summary>
	/// Drop passes the dropped GameObject as the second argument, after the receiving object.
	/// </summary>
	public void UIEventListenerOnDrop() { Listener.onDrop = OnObject; }
	public void UIEventListenerOnKey() { Listener.onKey = OnKeyCode; }
	public void UIEventListenerOnTooltip() { Listener.onTooltip = OnBool; }
}
