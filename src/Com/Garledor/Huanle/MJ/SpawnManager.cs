/*
 * Pools GameObjects per prefab, matched by name: OnSpwan fills each pool to its size, Fetch takes
 * one out or makes one, and OnRecycle puts it back.
 */
using System.Collections.Generic;
using Com.Garledor.GameLib;
using UnityEngine;

namespace Com.Garledor.Huanle.MJ
{
	/// <summary>
	/// 对象池：按预制体名字取出实例（池空时新建），用完回收。
	/// 子类有自己的 Awake，所以池在第一次使用时才建立。
	/// </summary>
	public class SpawnManager : MJBehaviour
	{
		public CacheObject[] caches;

		/// <summary>
		/// Linear search; the first entry whose prefab has this name wins, and null entries are
		/// skipped.
		/// </summary>
		CacheObject Find(string name)
		{
			if (caches != null)
			{
				foreach (CacheObject cache in caches)
				{
					if (cache != null && cache.prefab != null && cache.prefab.name == name)
					{
						return cache;
					}
				}
			}
			return null;
		}

		GameObject Create(CacheObject cache)
		{
			GameObject go = (GameObject)Instantiate(cache.prefab);
			// Dropping the (Clone) suffix lets OnRecycle find the pool again by name.
			go.name = cache.prefab.name;
			go.transform.SetParent(transform, false);
			return go;
		}

		/// <summary>
		/// 预先生成每个池的 cacheSize 个实例
		/// </summary>
		public void OnSpwan()
		{
			if (caches == null)
			{
				return;
			}
			foreach (CacheObject cache in caches)
			{
				// Tops up only: a cacheSize of 5 with 2 already idle makes 3 more, inactive.
				while (cache.Pool.Count < cache.cacheSize)
				{
					GameObject go = Create(cache);
					go.SetActive(false);
					cache.Pool.Add(go);
				}
			}
		}

		/// <summary>
		/// 取出一个实例；名字不在池里时返回 null
		/// </summary>
		public GameObject Fetch(string name, Transform parent = null)
		{
			CacheObject cache = Find(name);
			if (cache == null)
			{
				return null;
			}
			// Drops entries destroyed elsewhere, which compare equal to null, then takes the last
			// idle one.
			cache.Pool.RemoveAll(g => g == null);
			GameObject go;
			if (cache.Pool.Count > 0)
			{
				go = cache.Pool[cache.Pool.Count - 1];
				cache.Pool.RemoveAt(cache.Pool.Count - 1);
			}
			else
			{
				go = Create(cache);
			}
			if (parent != null)
			{
				go.transform.SetParent(parent, false);
			}
			go.SetActive(true);
			return go;
		}

		/// <summary>
		/// 回收实例；不属于任何池的对象被销毁
		/// </summary>
		public void OnRecycle(GameObject go)
		{
			if (go == null)
			{
				return;
			}
			CacheObject cache = Find(go.name);
			if (cache == null)
			{
				Destroy(go);
				return;
			}
			go.SetActive(false);
			// Recycling the same object twice leaves one copy in the pool.
			if (!cache.Pool.Contains(go))
			{
				cache.Pool.Add(go);
			}
		}
	}
}
