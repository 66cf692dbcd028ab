/*
 * Calls a Lua function every frame while one is set.
 */
using UnityEngine;
using LuaInterface;

public class CallLuaFunctionUpdate : MonoBehaviour
{
	public LuaFunction updateCallBack;

	void Update()
	{
		if (updateCallBack != null)
		{
			updateCallBack.Call();
		}
	}
}
