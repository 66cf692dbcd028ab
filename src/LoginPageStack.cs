/*
 * Gives the login page a singleton. Obj finds or creates a GameObject by its fixed name, Instance
 * finds or adds the component on it, and the page reports LEVEL_LOGIN.
 */
using UnityEngine;

public class LoginPageStack : BasePage
{
	private static GameObject obj;

	private static string CONTAINERNAME = "LoginPageStack";
	public static GameObject Obj {
		get {
			if ( LoginPageStack.obj == null ) {
				LoginPageStack.obj = GameObject.Find (CONTAINERNAME);
				if(LoginPageStack.obj == null){
					LoginPageStack.obj = new GameObject (CONTAINERNAME);
				}
			}    
			return LoginPageStack.obj;
		}
	}
	
	private static LoginPageStack instance;
	public static LoginPageStack Instance {
		get {
			if ( LoginPageStack.instance == null ) {
				instance = Obj.GetComponent<LoginPageStack> ();
				if ( LoginPageStack.instance == null ) {
					instance = Obj.AddComponent <LoginPageStack> ();
				}
			}    
			return LoginPageStack.instance;
		}
	}
	
	/// <summary>
	/// GamePageStackManager checks this level against its own currentlevel in the panel-created
	/// callback.
	/// </summary>
	public override GamePageLevel GetCurrentPageLevel(){
		return GamePageLevel.LEVEL_LOGIN;
	}
	
}
