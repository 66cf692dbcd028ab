/*
 * Holds a panel's widget objects, components and nested references, so Lua can reach them by
 * name or index. Find(name, index) looks in the nested reference of that name.
 */
using UnityEngine;

public class WidgetReferenceExt : MonoBehaviour
{
	/// <summary>
	/// Index lookups read widgetComponent, componentList and childReference directly, while name
	/// lookups scan widgetComponent and childReference. A null array makes any lookup on it return
	/// null.
	/// </summary>
	public GameObject[] widgetComponent;
	public Component[] componentList;
	public WidgetReferenceExt[] childReference;

	public GameObject GetGameObjectByName(string name)
	{
		if (widgetComponent == null) return null;
		// Scans in array order, skips null slots and returns the first object whose name matches
		// exactly, so when two objects share a name the earlier one wins.
		foreach (GameObject go in widgetComponent)
		{
			if (go != null && go.name == name) return go;
		}
		return null;
	}

	public GameObject GetGameObjectByIndex(int index)
	{
		// An out-of-range index gives null instead of throwing: with three entries, index 3 or -1
		// returns null.
		return widgetComponent != null && index >= 0 && index < widgetComponent.Length ? widgetComponent[index] : null;
	}

	public Component GetComponentByIndex(int index)
	{
		return componentList != null && index >= 0 && index < componentList.Length ? componentList[index] : null;
	}

	public Component GetComponentByName(string name, string type)
	{
		GameObject go = GetGameObjectByName(name);
		return go == null ? null : go.GetComponent(type);
	}

	public WidgetReferenceExt GetChildReferenceByName(string name)
	{
		if (childReference == null) return null;
		foreach (WidgetReferenceExt child in childReference)
		{
			// child.name is the name of the GameObject holding that reference, so children are
			// matched by object name.
			if (child != null && child.name == name) return child;
		}
		return null;
	}

	public WidgetReferenceExt GetChildReferenceByIndex(int index)
	{
		return childReference != null && index >= 0 && index < childReference.Length ? childReference[index] : null;
	}

	public GameObject Find(string name)
	{
		return GetGameObjectByName(name);
	}

	public GameObject Find(string referenceName, int index)
	{
		// Works in two steps: find the child reference by name, then index into that child's
		// widgetComponent. For example, Find("Shop", 0) returns the first widget of the child
		// named Shop, or null if either step fails.
		WidgetReferenceExt child = GetChildReferenceByName(referenceName);
		return child == null ? null : child.GetGameObjectByIndex(index);
	}

	public Component Find(string name, string type)
	{
		return GetComponentByName(name, type);
	}

	public Component Find(string referenceName, int index, string type)
	{
		// Reuses the two-step lookup, then asks the found object for a component by type name.
		GameObject go = Find(referenceName, index);
		return go == null ? null : go.GetComponent(type);
	}
}
