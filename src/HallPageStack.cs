/*
 * Gives the hall page a singleton. Obj finds or creates a GameObject by its fixed name, Instance
 * finds or adds the component on it, and the page reports LEVEL_HALL.
 */
using UnityEngine;

public class HallPageStack : BasePage
{
	private static GameObject obj;

	private static string CONTAINERNAME = "HallPageStack";
	public static GameObject Obj {
		get {
			if ( HallPageStack.obj == null ) {
				HallPageStack.obj = GameObject.Find (CONTAINERNAME);
				if(HallPageStack.obj == null){
					HallPageStack.obj = new GameObject (CONTAINERNAME);
				}
			}    
			return HallPageStack.obj;
		}
	}
	
	private static HallPageStack instance;
	public static HallPageStack Instance {
		get {
			if ( HallPageStack.instance == null ) {
				instance = Obj.GetComponent<HallPageStack> ();
				if ( HallPageStack.instance == null ) {
					instance = Obj.AddComponent <HallPageStack> ();
				}
			}    
			return HallPageStack.instance;
		}
	}
	
	/// <summary>
	/// GamePageStackManager drives this page through inherited BasePage members; only this level
	/// value is specific to it.
	/// </summary>
	public override GamePageLevel GetCurrentPageLevel(){
		return GamePageLevel.LEVEL_HALL;
	}
}
