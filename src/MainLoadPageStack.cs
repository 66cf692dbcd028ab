/*
 * Builds the start-up loading panel in one coroutine. It reads a font bundle and the main-load
 * bundle from the app content path and gives the bundle's atlas its texture from a PNG. It then
 * picks the background, title and panel prefab by the platform's replace version. The panel is
 * placed under the transform tagged GuiCamera. It is kept, with the bundle, until
 * PagePopLevelStack destroys both and this object, so the next Instance access creates a new one.
 */
using UnityEngine;
using System.Collections;
using com.garledor.net;
using System;
using System.Collections.Generic;
using System.IO;
using SimpleFramework;

public class MainLoadPageStack : MonoBehaviour
{
	private static GameObject obj;
	
	private static String CONTAINERNAME = "MainLoadPageStack";
	public static GameObject Obj {
		get {
			if ( MainLoadPageStack.obj == null ) {
				MainLoadPageStack.obj = GameObject.Find (CONTAINERNAME);
				if(MainLoadPageStack.obj == null){
					MainLoadPageStack.obj = new GameObject (CONTAINERNAME);
				}
			}    
			return MainLoadPageStack.obj;
		}
	}
	
	private static MainLoadPageStack instance;
	/// <summary>
	/// After PagePopLevelStack destroys this object, the cached instance compares equal to null, so
	/// this getter builds a fresh container and component.
	/// </summary>
	public static MainLoadPageStack Instance {
		get {
			if ( MainLoadPageStack.instance == null ) {
				instance = Obj.GetComponent<MainLoadPageStack> ();
				if ( MainLoadPageStack.instance == null ) {
					instance = Obj.AddComponent <MainLoadPageStack> ();
				}
			}    
			return MainLoadPageStack.instance;
		}
	}
	
	public GamePageLevel GetCurrentPageLevel(){
		return GamePageLevel.LEVEL_MAINLOAD;
	}

	private Transform parent = null;
	/// <summary>
	/// Looked up lazily by the GuiCamera tag. While no such object exists this returns null, and
	/// the lookup is tried again on the next access.
	/// </summary>
	public Transform Parent {
		get {
			if (parent == null) {
				GameObject guiCamera = GameObject.FindWithTag ("GuiCamera");
				if (guiCamera != null) {
					parent = guiCamera.transform;
				}
			}	
			return parent;
		}
	}
	
	/// <summary>
	/// 初始化基础页面数据...
	/// </summary>
	public void InitBasePage(){
		// Loading runs as a coroutine on this component, so destroying its GameObject also stops
		// the load.
		StartCoroutine(OnLoadPageResource());
	}


	/// <summary>
	/// MainAssert and MianPanel are released by PagePopLevelStack.
	/// </summary>
	AssetBundle FontAsset;
	AssetBundle MainAssert;
	GameObject MianPanel;
	IEnumerator OnLoadPageResource() {
		byte[] stream = null;
		AssetBundle bundle = null;
		
		String uri = Util.AppContentPath() + "LKPY_Common_Font.assetbundle";
		// On Android the bundle is read through WWW, its bytes are kept once done, and one more
		// frame passes before disposal. Other platforms read the file directly.
		if(Application.platform == RuntimePlatform.Android){	
			WWW www = new WWW (uri);
			yield return www;
			if (www.isDone) {
				stream = www.bytes;
			}
			yield return 0;	
			www.Dispose();
		}else{
			stream = File.ReadAllBytes(uri);
		}
		// Builds the bundle synchronously from the bytes just read.
		bundle = AssetBundle.CreateFromMemoryImmediate(stream);
		yield return new WaitForEndOfFrame();
		FontAsset = bundle;
		
		uri = Util.AppContentPath() + "LKPY_MainLoad.assetbundle";
		
		if(Application.platform == RuntimePlatform.Android){	
			WWW www = new WWW (uri);
			yield return www;
			if (www.isDone) {
				stream = www.bytes;
			}
			yield return 0;	
			www.Dispose();
		}else{
			stream = File.ReadAllBytes(uri);
		}
		bundle = AssetBundle.CreateFromMemoryImmediate(stream);
		yield return new WaitForEndOfFrame();
		MainAssert = bundle;
		
		GameObject mainLoad_game = bundle.mainAsset as GameObject;
		if (mainLoad_game != null) {
			
			UIAtlas atlas = mainLoad_game.gameObject.GetComponent<UIAtlas>();
			string pngURL = "file://" + Util.AppContentPath () + "atlas/MainLoad_Atlas.png";
			if (Application.platform == RuntimePlatform.Android) {
				pngURL = Util.AppContentPath () + "atlas/MainLoad_Atlas.png";
			}	
			WWW www = new WWW(pngURL);
			yield return www;
			if (www.isDone) {
				if (www.error != null) {
					Debug.LogError (www.error);
				} else {
					atlas.spriteMaterial.mainTexture = www.texture;
				}	
			}
			www.Dispose();
		}
		Texture2D mainBackground = null;
		GameObject prefab = null;
		Texture2D review1_Title = null;
		Texture2D review1_Flag = null;


		// The replace version selects the textures and prefab. Versions 1 and 2 load a background
		// and a title, and 5 loads a PNG background. Any other value loads
		// "load_main_background_<version>.jpg"; version 7, for example, gives
		// load_main_background_7.jpg.
		int AppConstVersion = CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformGameReplaceVersion();


		if (AppConstVersion == 1) {
			String backURL = "file://" + Util.AppContentPath () + "UITexture/load_main_background_98.jpg";
			if (Application.platform == RuntimePlatform.Android) {
				backURL = Util.AppContentPath () + "UITexture/load_main_background_98.jpg";
			}	
			WWW www = new WWW(backURL);
			yield return www;
			if (www.isDone) {
				if (www.error != null) {
					Debug.LogError (www.error);
				} else {
					mainBackground = www.texture;
				}	
			}
			www.Dispose ();


			
			String backURL2 = "file://" + Util.AppContentPath () + "UITexture/load_title.png";
			if (Application.platform == RuntimePlatform.Android) {
				backURL2 = Util.AppContentPath () + "UITexture/load_title.png";
			}	
			WWW www2 = new WWW(backURL2);
			yield return www2;
			if (www2.isDone) {
				if (www2.error != null) {
					Debug.LogError (www2.error);
				} else {
					review1_Title = www2.texture;
				}	
			}


			www2.Dispose ();
			
			prefab = Util.LoadAsset(bundle, "Game_MainLoad_Panel_New");
			
			// Ends the coroutine with no panel when one already exists under Parent or the prefab
			// is missing. The check uses the name every instance is given below.
			if(Parent.FindChild("Game_MainLoad_Panel_New") != null || prefab == null){
				yield break;
			}
		}else if (AppConstVersion == 2) {
			String backURL = "file://" + Util.AppContentPath () + "UITexture/load_main_background_98_review.jpg";
			if (Application.platform == RuntimePlatform.Android) {
				backURL = Util.AppContentPath () + "UITexture/load_main_background_98_review.jpg";
			}	
			WWW www = new WWW(backURL);
			yield return www;
			if (www.isDone) {
				if (www.error != null) {
					Debug.LogError (www.error);
				} else {
					mainBackground = www.texture;
				}	
			}
			www.Dispose ();


			
			String backURL2 = "file://" + Util.AppContentPath () + "UITexture/lianwang_wanpao_title.png";
			if (Application.platform == RuntimePlatform.Android) {
				backURL2 = Util.AppContentPath () + "UITexture/lianwang_wanpao_title.png";
			}	
			WWW www2 = new WWW(backURL2);
			yield return www2;
			if (www2.isDone) {
				if (www2.error != null) {
					Debug.LogError (www2.error);
				} else {
					review1_Title = www2.texture;
				}	
			}
			www2.Dispose ();
		
			prefab = Util.LoadAsset(bundle, "Game_MainLoad_Panel_Review");
			
			// Version 2 uses the review prefab, but its instance is still named
			// Game_MainLoad_Panel_New, so the same check applies.
			if(Parent.FindChild("Game_MainLoad_Panel_New") != null || prefab == null){
				yield break;
			}
		}else if (AppConstVersion == 5) {

			String backURL = "file://" + Util.AppContentPath () + "UITexture/load_main_background_5.png";
			if (Application.platform == RuntimePlatform.Android) {
				backURL = Util.AppContentPath () + "UITexture/load_main_background_5.png";
			}	
			WWW www = new WWW(backURL);

			yield return www;
			if (www.isDone) {
				if (www.error != null) {
					Debug.LogError (www.error);
				} else {
					mainBackground = www.texture;
				}	
			}
			www.Dispose ();

			
			prefab = Util.LoadAsset(bundle, "Game_MainLoad_Panel_New");
			
			if(Parent.FindChild("Game_MainLoad_Panel_New") != null || prefab == null){
				yield break;
			}
		}else{
			string loadjpgName = "load_main_background_"+AppConstVersion+".jpg";
			String backURL = "file://" + Util.AppContentPath () + "UITexture/"+loadjpgName;
			if (Application.platform == RuntimePlatform.Android) {
				backURL = Util.AppContentPath () + "UITexture/"+loadjpgName;
			}	
			WWW www = new WWW(backURL);
			yield return www;
			if (www.isDone) {
				if (www.error != null) {
					Debug.LogError (www.error);
				} else {
					mainBackground = www.texture;
				}	
			}
			www.Dispose ();
			
			prefab = Util.LoadAsset(bundle, "Game_MainLoad_Panel_New");
			
			if(Parent.FindChild("Game_MainLoad_Panel_New") != null || prefab == null){
				yield break;
			}
		}
		
		yield return new WaitForEndOfFrame();
		// Waits a frame, then instantiates and renames the panel so later runs can find it. It is
		// attached to Parent at unit scale and at the origin.
		GameObject go = Instantiate(prefab) as GameObject;
		
		go.name = "Game_MainLoad_Panel_New";
		
		go.layer = LayerMask.NameToLayer ("UI_NGUI");
		
		go.transform.parent = Parent;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = Vector3.zero;
		
		UITexture background = go.transform.Find ("Fix/bk_mainload").GetComponent<UITexture> ();
		background.mainTexture = mainBackground;
		
		// Version 1 also gets its title texture, a 1142 by 852 background and a 50-unit downward
		// shift.
		if(AppConstVersion == 1){
			UITexture Title = go.transform.Find ("Dynamic/GameObject/Title_Texture").GetComponent<UITexture> ();
			Title.mainTexture = review1_Title;
			
			background.SetDimensions(1142, 852);
			
			background.gameObject.transform.localPosition = new Vector3(0,-50,0);
		}
		
		if(AppConstVersion == 2){
			UITexture Title = go.transform.Find ("Dynamic/GameObject/Title_Texture").GetComponent<UITexture> ();
			Title.mainTexture = review1_Title;
		}
		
		if(AppConstVersion == 9){
			// Scales the panel by screen width over the width a 16:9 screen of this height would
			// have. For example, 2048 by 1536 gives 2048 / 2730.67, about 0.75.
			float scale = Screen.width/(Screen.height/9f*16f);
			go.transform.localScale = new Vector3(scale,scale,scale);
		}
		
		if(AppConstVersion == 16){
			background.SetDimensions(1142, 854);
		}

		bool IpadScreen = CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformConfigLoagingIpadScreen ();

		// The iPad flag from the platform layer applies a 1142 by 854 background and the same 16:9
		// scale, replacing any size set for the version.
		if (IpadScreen) {
			background.SetDimensions(1142, 854);
			
			float scale = Screen.width/(Screen.height/9f*16f);
			go.transform.localScale = new Vector3(scale,scale,scale);
		}
		
		go.SetActive(true);
		yield return new WaitForEndOfFrame();
		MianPanel = go;
		
	}
	
	
	
	/// <summary>
	/// Destroys the panel, then unloads the main-load bundle along with objects loaded from it,
	/// then destroys this GameObject. The cached container and instance then compare equal to null.
	/// </summary>
	public void PagePopLevelStack(){
		Destroy (MianPanel);
		MainAssert.Unload (true);
		Destroy (this.gameObject);
	}
}
