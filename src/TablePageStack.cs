/*
 * A single page component on a GameObject named TablePageStack, found in the scene or created on
 * first use through Instance, that reports its page level as LEVEL_TABLE.
 */
using UnityEngine;


public class TablePageStack : BasePage
{

    private static GameObject obj;
    private static TablePageStack instance;
    private static string CONTAINERNAME = "TablePageStack";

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

    public static TablePageStack Instance
    {
        get
        {
            if (instance == null)
            {
                // An existing component on that object is reused before a new one is added.
                instance = Obj.GetComponent<TablePageStack>();
                if (instance == null)
                {
                    instance = Obj.AddComponent<TablePageStack>();
                }
            }
            return instance;
        }
    }

    public override GamePageLevel GetCurrentPageLevel()
    {
        return GamePageLevel.LEVEL_TABLE;
    }
}
