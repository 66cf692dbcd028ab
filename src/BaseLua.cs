/*
 * A component whose GameObject has a Lua table of the same name: methods call the functions
 * "<object name>.<method>" of that table, "(Clone)" dropped from the name.
 */
using UnityEngine;
using LuaInterface;

public class BaseLua : MonoBehaviour
{
	// Set as the component is made, so an inactive panel can call Lua too.
	protected LuaScriptMgr uluaMgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");

	protected object[] CallMethod(string func)
	{
		if (uluaMgr == null) return null;
		string funcName = (name + "." + func).Replace("(Clone)", string.Empty);
		return uluaMgr.CallLuaFunction(funcName);
	}

	public void OnShow()
	{
		CallMethod("OnShow");
	}

	public void OnPanelDestory()
	{
		CallMethod("OnPanelDestory");
	}
}
