/*
 * Runs HTTP requests through a list of GameHttp workers and queues the rest. Request<T> uses an
 * idle worker at once, or queues the URL by type when every worker is busy. Update drains one
 * queued URL every fifth frame, with string requests taken before textures. Form posts skip the
 * pool and add a new GameHttp component each time. The static entry points go through the instance
 * set in Awake, so the component must exist before they are called.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameHttpRequest : MonoBehaviour
{
	public int MaxRequestCount = 20;
	public List<GameHttp> mGameHttpList = new List<GameHttp>();
	/// <summary>
	/// Queued by URL, with one response handler per URL; a second request for a URL already queued
	/// is refused.
	/// </summary>
	Dictionary<string, IGameHttp> mGameHttpPool_String = new Dictionary<string, IGameHttp>();
	Dictionary<string, IGameHttp> mGameHttpPool_Texture = new Dictionary<string, IGameHttp>();

	static GameHttpRequest instance = null;
	public static GameHttpRequest Instance
	{
		get
		{
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		instance = this;
	}

	void OnDestroy()
	{
		instance = null;
	}

	void Update()
	{
		// Example: frames 5, 10 and 15 each hand at most one queued URL to an idle worker.
		// Breaking right after Remove stops the foreach from continuing over a changed dictionary.
		if(Time.frameCount % 5 == 0)
		{
			GameHttp gameHttp = GetIdleGameHttp();
			if(gameHttp != null)
			{
				if(mGameHttpPool_String.Count > 0)
				{
					foreach (KeyValuePair<string, IGameHttp> item in mGameHttpPool_String) 
					{
						gameHttp.Request<string>(item.Key, item.Value);
						mGameHttpPool_String.Remove(item.Key);
						break;
					}
				}
				else if(mGameHttpPool_Texture.Count > 0)
				{
					foreach (KeyValuePair<string, IGameHttp> item in mGameHttpPool_Texture) 
					{
						gameHttp.Request<Texture2D>(item.Key, item.Value);
						mGameHttpPool_Texture.Remove(item.Key);
						break;
					}
				}
			}
		}
	}

	GameHttp GetIdleGameHttp()
	{
		for ( int i = 0; i < mGameHttpList.Count; i++ )
		{
			// The first worker that is not busy is returned; the result is null when the list is
			// empty or every worker is busy.
			if(mGameHttpList[i].IsRequest == false)
			{
				return mGameHttpList[i];
			}
		}

		return null;
	}

	bool RequestInternal<T>(string url, IGameHttp response)
	{
		GameHttp gameHttp = GetIdleGameHttp();
		if(gameHttp != null)
		{
			return gameHttp.Request<T>(url, response);
		}
		else
		{
			// Only string and Texture2D requests can be queued; any other type returns false when
			// no worker is idle.
			if(typeof(T) == typeof(string))
			{
				if(!mGameHttpPool_String.ContainsKey(url))
				{
					mGameHttpPool_String.Add(url, response);
					return true;
				}
				return false;
			}
			else if(typeof(T) == typeof(Texture2D))
			{
				if(!mGameHttpPool_Texture.ContainsKey(url))
				{
					mGameHttpPool_Texture.Add(url, response);
					return true;
				}
				return false;
			}

			return false;
		}
	}

	bool RequestInternal(string url, WWWForm form, IGameHttp response)
	{
		// Each form request adds a component to this GameObject, and nothing in this class removes
		// it.
		GameHttp gameHttp = gameObject.AddComponent<GameHttp>();
		return gameHttp.Request(url, form, response);
	}
	
	public static bool Request<T>(string url, IGameHttp response)
	{
		return instance.RequestInternal<T>(url, response);
	}

	public static bool RequestForm(string url, WWWForm form, IGameHttp response)
	{
		return instance.RequestInternal(url, form, response);
	}
}
