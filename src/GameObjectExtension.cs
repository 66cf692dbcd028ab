/*
 * Searches the scene hierarchy by name fragment or by component type. Name lookups use
 * case-insensitive substring matches, and child lookups recurse depth-first, visiting each child
 * before its own subtree. Parent lookups walk upward through the ancestors.
 */
using UnityEngine;

using System.Collections.Generic;

public static class GameObjectExtension
{
       
    /// <summary>
	/// 从场景获得包含某些字符的物体
	/// </summary>
	public static GameObject FindByContainStr(this GameObject obj, string Str)
	{
		// The obj argument is never read; the search covers every object FindObjectsOfType returns
		// and takes the first match in that array's order.
		GameObject[] alloGameObjs = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		for(int i=0; i<alloGameObjs.Length;++i)
		{
			if(alloGameObjs[i].name.ToLower().Contains(Str.ToLower()))
			{
				return alloGameObjs[i];
			}
		}
		Debug.LogError("Can't Find The GameObject With String : "+Str);
		return null;
	}
	
	/// <summary>
	/// 从子物体获得包含某些字符的物体
	/// </summary>
	public static GameObject FindInChildByContainStr(this GameObject obj,string Str)
	{
		// Pre-order search: each child's name is tested before its subtree, and obj itself is
		// never tested; null means nothing matched.
		for(int i=0; i<obj.transform.childCount;++i)
		{
			GameObject retObj = obj.transform.GetChild(i).gameObject;
			if(retObj.name.ToLower().Contains(Str.ToLower()))
			{
				return retObj;
			}
			GameObject newRetObj = retObj.FindInChildByContainStr(Str);
			if(newRetObj==null)
			{
				continue;
			}
			else
			{
				return newRetObj;
			}
		}
		return null;
	}
	
	
	/// <summary>
	/// 得到父节点的Compent
	/// </summary>
	public static T GetCompentFromParent<T>(this GameObject obj) where T : Component
	{
		T retScript = null;
		if(obj.transform.parent!=null)
		{
			retScript = obj.transform.parent.GetComponent<T>();
		}
		return retScript;
	}
	
	/// <summary>
	/// 向上查找父节点的Compent
	/// </summary>
	public static T GetCompentInParent<T>(this GameObject obj) where T : Component
	{
		// Starts at the immediate parent and recurses one level up per call, so the nearest
		// ancestor holding T wins; obj's own components are skipped.
		T retScript = GetCompentFromParent<T>(obj);
		if(retScript == null && obj.transform.parent!=null)
		{
			retScript = GetCompentInParent<T>(obj.transform.parent.gameObject);
		}
		return retScript;
	}
	
	/// <summary>
	/// 查找自身及子节点中的第一个组件的实体
	/// </summary>
	public static T GetCompentContainChild<T>(this GameObject ori) where T : Component
	{
		T retScript = null;
		
		// Checks the object itself first, then each child followed by that child's subtree, and
		// returns the first T found or null.
		retScript = ori.transform.GetComponent<T>();
		
		if(retScript != null)
		{
			return retScript;
		}
		for(int j=0;j<ori.transform.childCount;++j)
		{
			retScript = ori.transform.GetChild(j).GetComponent<T>();
			if(retScript != null)
			{
				return retScript;
			}
			if(ori.transform.GetChild(j).childCount > 0)
			{
				retScript = GetCompentContainChild<T>(ori.transform.GetChild(j).gameObject);
				if(retScript != null)
				{
					return retScript;
				}
			}
		}
		return retScript;
	}
	
	 /// <summary>
    /// 获得子节点中相同的Compents
    /// </summary>
    public static List<T> GetCompentsContainChild<T>(this GameObject ori) where T : Component
    {
        // Leaves out ori itself and returns an empty list, never null, when no descendant has T;
        // entries come in pre-order, one component per object.
        List<T> retScripts = new List<T> ();
		
        for (int j = 0; j < ori.transform.childCount; ++j)
        {
            T sc = ori.transform.GetChild (j).GetComponent<T> ();
		
            if (sc != null && !retScripts.Contains (sc))
            {
                retScripts.Add (sc);
            }
		
            if (ori.transform.GetChild (j).childCount > 0)
            {
                List<T> childScripts = GetCompentsContainChild<T> (ori.transform.GetChild (j).gameObject);
                if (childScripts != null && childScripts.Count > 0)
                {
                    retScripts.AddRange (childScripts);
                }
            }
        }
        return retScripts;
    }
   
}
