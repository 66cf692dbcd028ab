/*
 * Activates one MJUIState from States by calling its OnState, chosen by position through Index or
 * by name through StateName. Names are compared without regard to case. An unknown name logs an
 * error and changes nothing, and an out-of-range Index throws from the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    /// <summary>
    /// 屏幕上UI动态资源加载  改变属性修改图片
    /// </summary>

    [AddComponentMenu("MJ/UIWidget/MJUIDynamicSprite")]
    public class MJUIDynamicSprite : MJUIState
    {

        public List<MJUIState> States = new List<MJUIState>();

        MJUIState Get(string str)
        {
            for (int i = 0; i < States.Count; i++)
            {
                if (States[i].name.ToLower() == str.ToLower())
                    return States[i];
            }
            Debug.LogError("Can't Get The State : " + str);
            return null;
        }

        public int Index
        {
            set
            {
                SetState(States[value]);
            }
        }
        public string StateName
        {
            set
            {
                SetState(Get(value));
            }
        }

        void SetState(MJUIState state)
        {
            if (state == null)
            {
                return;
            }
            state.OnState();
        }
    }
}
