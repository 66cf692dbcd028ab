/*
 * Holds a panel's widget objects so Lua can reach them by name.
 */
using UnityEngine;

public class WidgetReference : MonoBehaviour
{
	public GameObject[] widgetComponent;

	public GameObject GetGameObjectByName(string name)
	{
		if (widgetComponent == null) return null;
		foreach (GameObject go in widgetComponent)
		{
			if (go != null && go.name == name) return go;
		}
		return null;
	}

	public Component GetComponentByName(string name, string type)
	{
		GameObject go = GetGameObjectByName(name);
		return go == null ? null : go.GetComponent(type);
	}
}
