/*
 * One pool entry: a prefab, how many to make ahead, and the idle instances.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Com.Garledor.Huanle.MJ
{
	/// <summary>
	/// 一个对象池：预制体、预先生成的数量和空闲的实例
	/// </summary>
	[System.Serializable]
	public class CacheObject
	{
		public GameObject prefab;
		public int cacheSize;

		/// <summary>
		/// Not serialized, so the list starts null and Pool creates it on first read.
		/// </summary>
		[System.NonSerialized]
		List<GameObject> pool;
		internal List<GameObject> Pool
		{
			get
			{
				if (pool == null)
				{
					pool = new List<GameObject>();
				}
				return pool;
			}
		}
	}
}
