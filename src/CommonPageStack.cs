/*
 * Provides the common page as one lazily created instance: Obj finds or creates a GameObject named
 * CommonPageStack, Instance finds or adds this component on it, and the level is fixed at
 * LEVEL_COMMON. That level makes BasePage load fonts and protocol data and store the LKPY_Head
 * atlas and texture in the two public fields.
 */
using System;
using UnityEngine;
using SimpleFramework;
//游戏公共界面
public class CommonPageStack : BasePage
{
    static GameObject obj  = null;

   
    
    private static String CONTAINERNAME = "CommonPageStack";

    public UIAtlas LKPY_Head_UIAtlas = null;
    public Texture2D LKPY_Head_Texture = null;

    public static GameObject Obj
    {
        get
        {
           
            if (obj == null)
            {
                obj = GameObject.Find(CONTAINERNAME);
                if (obj == null)
                {
                    obj = new GameObject(CONTAINERNAME);
                }
              
            }
            return obj; 
        }
    }

    static CommonPageStack instance;
    public static CommonPageStack Instance
    {
        get
        {
            if (instance == null)
            {
                instance = Obj.GetComponent<CommonPageStack>();
         
                if (instance == null)
                {
                    instance = Obj.AddComponent<CommonPageStack>();
                }
            }
            
            return instance;
        }
    }

    public override GamePageLevel GetCurrentPageLevel() {
        return GamePageLevel.LEVEL_COMMON;
    }
}
