/*
 * Runs an HTTP request with Unity's WWW inside a coroutine on this component and reports the
 * outcome to an IGameHttp callback. A Request overload checks its input, stores the url and
 * responder in shared fields, and starts the matching coroutine. The coroutine sets the busy flag,
 * waits for the download, and calls OnResponse with either the body or the error text. It then
 * clears the fields. A form post also destroys the component afterwards, while string and texture
 * gets leave it attached.
 */
using System;
using UnityEngine;
using System.Collections;
/**
 *简易WWW封装 
 **/

public class GameHttp : MonoBehaviour
{
    private IGameHttp mResponser;
    private bool mIsRequesting = false;
    private string mUrl = string.Empty;

    public GameHttp()
    {


    }

    public bool IsRequest
    {
        get
        {
            return this.mIsRequesting;
        }
    }

    public string Url
    {
        get
        {
            return this.mUrl;
        }

    }



    /// <summary>
    /// Only string and Texture2D are supported for T; any other type, a null responder or an empty
    /// url returns false and starts nothing.
    /// </summary>
    public bool Request<T>(string url, IGameHttp response)
    {
        if (response != null && !string.IsNullOrEmpty(url))
        {
            mUrl = url;
            if (typeof(T) == typeof(string))
            {
                mResponser = response;
                StartCoroutine(RequestString(url));
                return true;
            }
            else if (typeof(T) == typeof(Texture2D))
            {
                mResponser = response;
                StartCoroutine(RequestTexture(url));
                return true;
            }
        }
        return false;

    }


    public bool Request(string url, WWWForm form, IGameHttp response)
    {
        if (response != null && !string.IsNullOrEmpty(url))
        {
            this.mUrl = url;
            mResponser = response;
            StartCoroutine(this.RequestWWWForm(url, form));
            
            return true;
        }
        // On invalid input this overload removes the component instead of leaving it idle, the
        // same end a finished form post reaches.
        UnityEngine.Object.Destroy(this);
        
        return false;
    }



    IEnumerator RequestString(string url)
    {
        mIsRequesting = true;
        WWW www = new WWW(url);
        yield return www;

        if (mResponser != null)
        {
            if (string.IsNullOrEmpty(www.error))
            {
                mResponser.OnResponse(this, www.text,null);
            }
            else
            {
                mResponser.OnResponse(this, string.Empty, www.error);
            }
        }

        // Clearing the responder after the callback means a finished request never notifies again,
        // and the next Request starts from clean fields.
        mUrl = string.Empty;
        mResponser = null;
        www.Dispose();
        mIsRequesting = false;
    }


    IEnumerator RequestTexture(string url)
    {
        mIsRequesting = true;

        WWW www = new WWW(url);
        yield return www;
        if (mResponser != null)
        {
            if (string.IsNullOrEmpty(www.error))
            {
                mResponser.OnResponse(this, www.texture,null);
            }
            else
            {
                // On failure the texture path still passes string.Empty as the data, so the
                // responder has to check the error argument before treating the data as a
                // Texture2D.
                mResponser.OnResponse(this, string.Empty, www.error);

            }
        }

        mUrl = string.Empty;

        mResponser = null;
        www.Dispose();
        mIsRequesting = false;
    }


    IEnumerator RequestWWWForm(string url, WWWForm form)
    {

        mIsRequesting = true;

        WWW www = new WWW(url, form);
        yield return www;

        if (mResponser != null)
        {
            if (string.IsNullOrEmpty(www.error))
            {
                mResponser.OnResponse(this, www.text,null);
            }
            else
            {
                mResponser.OnResponse(this, string.Empty, www.error);

            }
        }

        mUrl = string.Empty;

        mResponser = null;
        www.Dispose();
        mIsRequesting = false;

        UnityEngine.Object.Destroy(this);
    }

}
