/*
 * The recommended-apps manager; StartUpCommand adds it to the GameManager object.
 * It reads the list of recommended apps from PlatformReCommond.json in the data folder: a JSON
 * array of {"name", "icon" (icon file path), "pkg" (package), "pkg_url" (package URL)}.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using SimpleFramework;

/// <summary>
/// Holds the parsed app list for index-based lookups by Lua or UI code; the static instance is set
/// in Awake, so GetInstance returns null until this component has woken.
/// </summary>
public class PlatformReCommondManager : MonoBehaviour
{
    public const string ReCommondFileName = "PlatformReCommond.json";

    /// <summary>
    /// One entry of the JSON array; each field is filled from the key of the same name.
    /// </summary>
    class ReCommondApp
    {
        public string name;
        public string icon;
        public string pkg;
        public string pkg_url;
    }

    private static PlatformReCommondManager instance;
    private List<ReCommondApp> mReCommondList = new List<ReCommondApp>();

    /// <summary>
    /// A second component waking later replaces the first as the returned instance.
    /// </summary>
    public static PlatformReCommondManager GetInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    public void StartParsePlatformReCommondJson()
    {
        // Util.DataPath is concatenated directly with the file name, so any path separator must
        // come from DataPath itself.
        string path = Util.DataPath + ReCommondFileName;
        if (!File.Exists(path))
        {
            Debug.LogWarning("PlatformReCommond file missing: " + path);
            return;
        }
        ParsePlatformReCommondJson(File.ReadAllText(path));
    }

    public void ParsePlatformReCommondJson(string json)
    {
        // Clearing first means a text that is not a JSON array leaves the list empty rather than
        // keeping the old entries.
        mReCommondList.Clear();
        List<object> items = MiniJSON.Json.Deserialize(json) as List<object>;
        if (items == null)
        {
            Debug.LogError("PlatformReCommond json is no list: " + json);
            return;
        }
        foreach (object item in items)
        {
            // Each item must be a JSON object holding all four keys as strings; a missing key or a
            // non-string value throws, leaving only the entries parsed so far in the list.
            Dictionary<string, object> app = (Dictionary<string, object>)item;
            ReCommondApp bean = new ReCommondApp();
            bean.name = (string)app["name"];
            bean.icon = (string)app["icon"];
            bean.pkg = (string)app["pkg"];
            bean.pkg_url = (string)app["pkg_url"];
            mReCommondList.Add(bean);
        }
    }

    public int AchiveReCommondCount()
    {
        return mReCommondList.Count;
    }

    /// <summary>
    /// index is not range-checked here; valid values run from 0 to AchiveReCommondCount() - 1.
    /// </summary>
    public string AchiveReCommondIconFilePath(int index)
    {
        return mReCommondList[index].icon;
    }

    public string AchiveReCommondAppName(int index)
    {
        return mReCommondList[index].name;
    }

    public void RecommondDoPlatFormAction(int index)
    {
        ReCommondApp app = mReCommondList[index];
        // Hands the package and its download URL to the platform layer's recommend handler.
        CrossPlatformInterface.Instance.CrossPlatFormInstance.OnPlartformSelectRecommond(app.pkg, app.pkg_url);
    }
}
