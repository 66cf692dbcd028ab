/*
 * Takes a picture of the screen at the end of the frame and hands it to a Lua function. The one
 * instance is made on first use, as the scene that held it would have.
 */
using System.Collections;
using UnityEngine;
using LuaInterface;

public class LuaScreenCropPictureMediator : MonoBehaviour
{
	private static LuaScreenCropPictureMediator instance;

	public static LuaScreenCropPictureMediator Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameObject("LuaScreenCropPictureMediator").AddComponent<LuaScreenCropPictureMediator>();
			}
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
	}

	public void RequestScreenCropPicture(LuaFunction func)
	{
		StartCoroutine(CropPicture(func));
	}

	IEnumerator CropPicture(LuaFunction func)
	{
		yield return new WaitForEndOfFrame();
		Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		texture.Apply();
		func.Call(texture);
	}
}
