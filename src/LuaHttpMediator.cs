/*
 * Lets Lua scripts make HTTP requests and receive callbacks. GET requests for text or textures are
 * grouped by URL in requestDic, so several Lua callbacks share one network request, while each
 * form post gets its own entry in formReqeustList. Every request goes through GameHttpRequest with
 * this component as the response handler. OnResponse fans each result out to the waiting Lua
 * functions, passing the url, result, error and any extra arguments. LateUpdate then drops entries
 * that were answered or are older than 40 seconds and releases their Lua functions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LuaHttpMediator : MonoBehaviour,IGameHttp
{
	static LuaHttpMediator instance = null;
	/// <summary>
	/// Static, so pending entries outlive any single component instance.
	/// </summary>
	static Dictionary<string, LuaHttpRequestBox> requestDic = new Dictionary<string, LuaHttpRequestBox>();
	static List<LuaHttpRequestFunc> formReqeustList = new List<LuaHttpRequestFunc>();

#region IGameHttp implementation
	/// <summary>
	/// Raises the response event.
	/// resoult可以是string或者Texture2D
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="resoult">Resoult.</param>
	/// <param name="err">Erro.</param>
	public void OnResponse(GameHttp sender, object resoult, string err)
	{
		LuaHttpRequestBox luaHttpRequestBox = null;
		// Responses are matched by the sender's URL, not by request object.
		string url = sender.Url;
		if(isUrlRequesting(url))
		{
			luaHttpRequestBox = requestDic[url];
			luaHttpRequestBox.OnResponse(resoult, err);
		}

		int len = formReqeustList.Count;
		for(int i=0;i<len;i++)
		{
			// When several form posts share a URL, each response goes to the earliest-added one
			// that is still unanswered.
			if(formReqeustList[i].url == url && !formReqeustList[i].isResponsed)
			{
				formReqeustList[i].OnResponse(resoult, err);
				break;
			}
		}
	}
	
	public static LuaHttpMediator Instance{
		get{
			return instance;
		}
	}

#endregion	
	
	public static bool isUrlRequesting(string url)
	{
		return requestDic.ContainsKey(url);
	}
	
	public static void AddRequest(string url, LuaInterface.LuaFunction func, params object[] args)
	{
		LuaHttpRequestBox luaHttpRequestBox = null;
		// A URL already pending only gains a callback; a Lua function already waiting on it just
		// has its args replaced.
		if(isUrlRequesting(url))
		{
			luaHttpRequestBox = requestDic[url];
		}
		
		if(luaHttpRequestBox != null)
		{
			luaHttpRequestBox.AddFunc(func, args);
			return;
		}
		
		luaHttpRequestBox = new LuaHttpRequestBox();
		luaHttpRequestBox.url = url;
		luaHttpRequestBox.RequestTime = Time.realtimeSinceStartup;
		luaHttpRequestBox.AddFunc(func, args);
		requestDic.Add(url, luaHttpRequestBox);
		// Passes the static instance, so this component must have woken before any request.
		GameHttpRequest.Request<string>(url, instance);
	}

	public static void AddFormRequest(string url, LuaInterface.LuaTable table, LuaInterface.LuaFunction func, params object[] args)
	{
		WWWForm form = new WWWForm();
		foreach( System.Collections.DictionaryEntry item in table )
		{
			// byte[] values are attached as binary parts; every other value is sent as its
			// ToString text.
			if(item.Value.GetType() == typeof(byte[]))
			{
				form.AddBinaryData(item.Key.ToString(), (byte[])item.Value);
			}
			else
			{
				form.AddField(item.Key.ToString(), item.Value.ToString());
			}
		}

		LuaHttpRequestFunc requestFunc = new LuaHttpRequestFunc();
		requestFunc.url = url;
		requestFunc.RequestTime = Time.realtimeSinceStartup;
		requestFunc.func = func;
		requestFunc.args = args;
		// Form posts are not grouped by URL; each gets its own entry and callback.
		formReqeustList.Add(requestFunc);
		GameHttpRequest.RequestForm(url, form, instance);
	}
	
	public static void AddTexture2DRequest(string url, LuaInterface.LuaFunction func, params object[] args)
	{
		LuaHttpRequestBox luaHttpRequestBox = null;
		// Shares requestDic with AddRequest, so a URL already pending as a text request only gains
		// a callback here and no texture request is made.
		if(isUrlRequesting(url))
		{
			luaHttpRequestBox = requestDic[url];
		}
		
		if(luaHttpRequestBox != null)
		{
			luaHttpRequestBox.AddFunc(func, args);
			return;
		}
		
		luaHttpRequestBox = new LuaHttpRequestBox();
		luaHttpRequestBox.url = url;
		luaHttpRequestBox.RequestTime = Time.realtimeSinceStartup;
		luaHttpRequestBox.AddFunc(func, args);
		requestDic.Add(url, luaHttpRequestBox);
		GameHttpRequest.Request<Texture2D>(url, instance);
	}
	
	void Start()
	{
		instance = this;
	}
	
	void Awake()
	{
		instance = this;
	}

	
	void LateUpdate()
	{
		foreach(KeyValuePair<string, LuaHttpRequestBox> item in requestDic)
		{
			// At most one group is removed per frame, and the loop breaks right after Remove so
			// the enumeration does not continue over a changed dictionary. After 40 seconds a
			// group is dropped even without a response, and a late response then finds no entry.
			if(item.Value.isResponsed || Time.realtimeSinceStartup - item.Value.RequestTime > 40f)
			{
				requestDic.Remove(item.Key);
				item.Value.Dispose();
				break;
			}
		}

		int len = formReqeustList.Count;
		LuaHttpRequestFunc luaHttpRequestFunc = null;
		for(int i=0;i<len;i++)
		{
			luaHttpRequestFunc = formReqeustList[i];
			// The same rule applies to form posts, one removal per frame; breaking after RemoveAt
			// keeps the cached len from running past the end.
			if(luaHttpRequestFunc.isResponsed || Time.realtimeSinceStartup - luaHttpRequestFunc.RequestTime > 40f)
			{
				luaHttpRequestFunc.Dispose();
				formReqeustList.RemoveAt(i);
				break;
			}
		}
	}
}

class LuaHttpRequestFunc
{
	public bool isResponsed{get;set;}
	public float RequestTime;
	public LuaInterface.LuaFunction func;
	public object[] args;
	public string url;
	
	public void OnResponse(object result, string err)
	{
		// Lua receives the url, result and err, then the caller's extra args; for example, two
		// extra args give a five-element call.
		object[] tempArgs = null;
		if(args != null)
		{
			tempArgs = new object[args.Length + 3];
			tempArgs[0] = url;
			tempArgs[1] = result;
			tempArgs[2] = err;
			for(int i=0;i<args.Length;i++)
			{				
				tempArgs[i + 3] = args[i];
			}
			func.Call(tempArgs);
		}
		else
		{
			tempArgs = new object[3];
			tempArgs[0] = url;
			tempArgs[1] = result;
			tempArgs[2] = err;
			func.Call(tempArgs);
		}
		// Set after the call, which marks the entry for removal in LateUpdate.
		isResponsed = true;
	}
	
	public void Dispose()
	{		
		args = null;
		// Releases the Lua function reference; the entry cannot call it afterwards.
		func.Dispose();
		func = null;
	}
}

class LuaHttpRequestBox
{	
	public bool isResponsed{get;set;}
	public float RequestTime;
	public float LatestUpdateTime;
	public string url;
	List<LuaHttpRequestFunc> list;
	
	/// <summary>
	/// Responses the func.
	/// </summary>
	/// <param name="func">Func.</param>
	/// <param name="args">Arguments.</param>
	public void AddFunc(LuaInterface.LuaFunction func, params object[] args)
	{
		if(list != null)
		{
			foreach(LuaHttpRequestFunc tempFunc in list)
			{
				// Matching uses LuaFunction.Equals, and a match keeps a single callback whose args
				// are swapped.
				if(tempFunc.func.Equals(func))
				{
					tempFunc.args = args;
					return;
				}
			}
		}
		
		LuaHttpRequestFunc saveFunc = new LuaHttpRequestFunc();
		saveFunc.func = func;
		saveFunc.args = args;
		saveFunc.url = url;
		if(list == null)
			list = new List<LuaHttpRequestFunc>();
		list.Add(saveFunc);
		LatestUpdateTime = Time.realtimeSinceStartup;
	}
	
	/// <summary>
	/// Removes the func.
	/// </summary>
	/// <param name="func">Func.</param>
	public void RemoveFunc(LuaInterface.LuaFunction func)
	{
		if(list == null)
			return;
		
		int len = list.Count;
		for(int i=0;i<len;i++)
		{
			if(list[i].func.Equals(func))
			{
				list.RemoveAt(i);
				LatestUpdateTime = Time.realtimeSinceStartup;
				break;
			}
		}
	}
	
	/// <summary>
	/// Raises the response event.
	/// </summary>
	/// <param name="result">Result.</param>
	/// <param name="err">Erro.</param>
	public void OnResponse(object result, string err)
	{
		// Calls every waiting function in order, then marks the group as answered so LateUpdate
		// removes it.
		if(list == null)
			return;
		
		int len = list.Count;
		for(int i=0;i<len;i++)
		{
			list[i].OnResponse(result, err);
		}
		
		isResponsed = true;
	}
	
	public void Dispose()
	{
		if(list == null)
			return;
		
		int len = list.Count;
		// Disposes from the end so RemoveAt does not shift the entries still to be visited.
		for(int i=len - 1;i >= 0;i--)
		{
			list[i].Dispose();
			list.RemoveAt(i);
		}
		
		list = null;
	}
}
