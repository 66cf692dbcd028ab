/*
 * Gives SpawnManager UI-named entry points: OnSpwanUI forwards to Fetch with either no parent or a
 * given parent Transform, and OnRecycleUI forwards to OnRecycle.
 */
using Com.Garledor.Huanle.MJ;
using UnityEngine;

public class UISpawnManager: SpawnManager {

    public UISpawnManager() : base() { }

    public GameObject OnSpwanUI(string name)
    {
        return Fetch(name, null);
    }

    public void OnRecycleUI(GameObject g)
    {
        OnRecycle(g);
    }

    public GameObject OnSpwanUI(string name ,Transform parent)
    {
        return Fetch(name, parent);
    }
}
