/*
 * Finds a descendant transform by exact, case-sensitive name, depth-first, checking each child
 * before its subtree; the starting transform is excluded, and null means no match.
 */
using System;
using UnityEngine;

public static class TransformExtension
{	
	public static Transform FindGameObjectTransformByName(this Transform oriTransform , string name)
	{
		Transform retTransform = null;
		for(int i=0;i<oriTransform.childCount;++i)
		{
			Transform child = oriTransform.GetChild(i);
			
			if(child.name.Equals(name))
			{
				return child;
			}
			
			if(child.childCount > 0)
			{
				retTransform = child.FindGameObjectTransformByName( name);
				if(retTransform!=null)
				{
					return retTransform ;
				}
			}
		}
		return retTransform ;
	}	
}
