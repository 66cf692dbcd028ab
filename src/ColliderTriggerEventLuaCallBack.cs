/*
 * Hands the engine's trigger messages to Lua: enter, exit and stay call their function with the
 * other collider's object while TriggerController is on.
 */
using UnityEngine;
using LuaInterface;

public class ColliderTriggerEventLuaCallBack : MonoBehaviour
{
	public LuaFunction TriggerEnterCallback;
	public LuaFunction TriggerExitCallback;
	public LuaFunction TriggerStayCallback;
	public bool TriggerController = true;

	void OnTriggerEnter(Collider other)
	{
		if (TriggerController && TriggerEnterCallback != null) TriggerEnterCallback.Call(other.gameObject);
	}

	void OnTriggerExit(Collider other)
	{
		if (TriggerController && TriggerExitCallback != null) TriggerExitCallback.Call(other.gameObject);
	}

	void OnTriggerStay(Collider other)
	{
		if (TriggerController && TriggerStayCallback != null) TriggerStayCallback.Call(other.gameObject);
	}
}
