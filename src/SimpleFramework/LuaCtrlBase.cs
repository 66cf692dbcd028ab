/*
 * A Lua-driven panel: keeps the bundle and text it was started with, finds its children by name
 * and hooks clicks on them to Lua functions.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace SimpleFramework
{
    public class LuaCtrlBase : BehaviourBase
    {
        protected AssetBundle bundle;
        protected string text;
        private Dictionary<GameObject, LuaFunction> buttons = new Dictionary<GameObject, LuaFunction>();

        public void OnInit(AssetBundle bundle, string text)
        {
            this.bundle = bundle;
            this.text = text;
        }

        public GameObject GetGameObject(string name)
        {
            Transform child = transform.Find(name);
            return child == null ? null : child.gameObject;
        }

        public void AddClick(string name, LuaFunction func)
        {
            GameObject go = GetGameObject(name);
            if (go == null) return;
            buttons[go] = func;
            UIEventListener.Get(go).onClick = delegate (GameObject o) { func.Call(o); };
        }

        public void ClearClick()
        {
            foreach (GameObject go in buttons.Keys)
            {
                if (go != null) UIEventListener.Get(go).onClick = null;
            }
            buttons.Clear();
        }
    }
}
