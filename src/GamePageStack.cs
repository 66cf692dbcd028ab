/*
 * Provides the game page as one lazily created instance on a GameObject named GamePageStack,
 * reporting LEVEL_GAME. It lets Lua decide whether other-camera panels are built:
 * OnGameLoadOtherCameScene casts the first value returned by the Lua function of the same name to
 * bool, so Lua must return a boolean there.
 */
using System;
using UnityEngine;
using SimpleFramework;
public class GamePageStack : BasePage
{
    static GameObject obj = null;
    private static String CONTAINERNAME = "GamePageStack";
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

    static GamePageStack instance;
    public static GamePageStack Instance
    {
        get
        {
            if (instance == null)
            {
                instance = Obj.GetComponent<GamePageStack>();
                if (instance == null)
                {
                    instance = Obj.AddComponent<GamePageStack>();
                }
            }
            return instance;
        }
    }

    public override GamePageLevel GetCurrentPageLevel()
    {
        return GamePageLevel.LEVEL_GAME;
    }

    public override bool OnGameLoadOtherCameScene()
    {
         object[] isOtherCamera = CallMethod("OnGameLoadOtherCameScene");
         return (bool)isOtherCamera[0];
    }
}
