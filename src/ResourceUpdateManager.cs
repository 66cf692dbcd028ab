/*
 * Brings the downloaded game resources up to date with the server's file list.
 * StartResourceUpdateCoreVersion either resumes from a list saved by an earlier run, if the Lua
 * helper accepts it for the given version, or fetches the list with RequestFlistDataAction, saves
 * it as LastdownFList.txt and asks Lua which files to fetch. DownLoadUpdateFilesAction then
 * fetches each listed file whose MD5 differs, checks it, and retries once from resourceServer on a
 * mismatch. When every entry is accounted for, the saved list becomes flist.txt and
 * ioo.gameManager is told of success, while progress goes to updateResourceDelegate. dataPath and
 * the Lua manager must be set, in Start or StartResourceUpdateCoreVersion, before any request
 * runs.
 */
using UnityEngine;

using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;


public class ResourceUpdateManager : MonoBehaviour
{

    private const int TIME_OUT = 900000;//15分钟
    public UpdateResourceDelegate updateResourceDelegate;
    /// <summary>
    /// Called with the file name, the number of listed files and the 0-based index of the file
    /// about to download; an index of -1 signals a failed download, and the last call passes an
    /// empty name with the success count.
    /// </summary>
    public delegate void UpdateResourceDelegate(string fileName, int count, int index);
    private static ResourceUpdateManager instance;
    private LuaScriptMgr uluacriptMgr;
    private string dataPath;  //数据目录
    private string resPath;
    /// <summary>
    /// Retries swap the cdnServer part of a URL for resourceServer.
    /// </summary>
    private string resourceServer = "203.0.113.10";
    private string cdnServer = "cdn.resources.example";

    /// <summary>
    /// File list saved under dataPath after a fetch; while it exists, the next start may resume
    /// from it instead of fetching again.
    /// </summary>
    private string lastDownloadFileListName = "LastdownFList.txt";


    public static ResourceUpdateManager GetInstance()
    {
        if (instance == null)
        {
            instance = new ResourceUpdateManager();
        }
        return instance;
    }

    void Awake()
    {
        instance = this;
    }


    void Start()
    {
        uluacriptMgr = ioo.gameManager.GetLuaScriptMgr();
        dataPath = SimpleFramework.Util.DataPath;
        resPath = SimpleFramework.Util.AppContentPath();
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }


    /// <summary>
    /// 启动资源更新
    /// </summary>
    public void StartResourceUpdate(string flistText)
    {
        uluacriptMgr.CallLuaFunction("UpdateFileListHelp.CheckGameUpdeteResource", flistText, dataPath);
    }


    private IEnumerator RequestFlistDataAction(string flistDataUrl, long currentPlatFormVer)
    {
        string lastfile = SimpleFramework.Util.DataPath + lastDownloadFileListName;
        bool downLoadsuccess = false;
        // Appending the milliseconds since 1970-1-1 makes each request URL different, so caches
        // along the way do not hand back an older copy.
        flistDataUrl += "?time=" + DateTime.Now.Subtract(DateTime.Parse("1970-1-1")).TotalMilliseconds;
        Debug.Log("RequestFlistDataAction  " + flistDataUrl);
        WWW www = new WWW(flistDataUrl);
        yield return www;



        // The fetched list is written to LastdownFList.txt before the Lua check runs, and later
        // steps copy that file to flist.txt.
        if (www.isDone)
        {
            if (www.error != null)
            {
                Debug.LogError(www.error);
            }
            else
            {
                //下载成功
                File.WriteAllBytes(lastfile, www.bytes);
                downLoadsuccess = true;

            }

        }
        www.Dispose();

        if (downLoadsuccess)
        {
            // Results by position: [0] whether the app itself must be updated, [1] file names to
            // fetch, [2] their MD5 strings in the same order, [3] the base URL for those files,
            // [4] the list version as a double.
            object[] results = uluacriptMgr.CallLuaFunction("UpdateFileListHelp.CheckCoreVersion", dataPath, resPath);
            bool forceAppUpdate = (bool)results[0];
            if (forceAppUpdate)
            {
                // The saved list is removed so the next launch fetches it again; no success or
                // failure is reported to ioo.gameManager on this path.
                File.Delete(lastfile);
                CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAppUpdate(string.Empty);//让用户重新启动游戏
            }
            else
            {
                double ver = (double)results[4];
                Debug.Log("version:" + ver);
                // A version other than the one asked for, e.g. 12 when 13 was expected, makes the
                // list be fetched once more from resourceServer and checked by Lua again; the
                // version is not compared a second time.
                if (ver != currentPlatFormVer)
                {
                    downLoadsuccess = false;
                    flistDataUrl = flistDataUrl.Replace(cdnServer, resourceServer);
                    Debug.Log("redownload RequestFlistDataAction  " + flistDataUrl);
                    www = new WWW(flistDataUrl);
                    yield return www;
                    if (www.isDone)
                    {
                        if (www.error != null)
                        {
                            Debug.LogError(www.error);
                        }
                        else
                        {
                            //下载成功
                            File.WriteAllBytes(lastfile, www.bytes);
                            downLoadsuccess = true;

                        }

                    }
                    www.Dispose();
                    if (downLoadsuccess)
                    {
                        results = uluacriptMgr.CallLuaFunction("UpdateFileListHelp.CheckCoreVersion", dataPath, resPath);
                    }
                    else
                    {
                        ioo.gameManager.OnUpdateFailed(string.Empty);
                    }
                }

                if (downLoadsuccess)
                {
                    ArrayList list = (ArrayList)results[1];
                    ArrayList md5list = (ArrayList)results[2];
                    string fileURL = (string)results[3];
                    Debug.LogError("list    " + list.Count);
                    // An empty list means every file is current: the saved list replaces
                    // flist.txt, overwriting it, and success is reported without any download.
                    if (list.Count > 0)
                    {
                        StartCoroutine(DownLoadUpdateFilesAction(list, md5list,fileURL));
                    }
                    else
                    {
                        string flieListNameLocation = dataPath + "flist.txt";
                        File.Copy(lastfile, flieListNameLocation, true);
                        ioo.gameManager.ResourceUpdadeSuccess(); //没有文件需要更新
                    }
                }
            }

        }
        else
        {
            ioo.gameManager.OnUpdateFailed(string.Empty);
        }
    }


    /// <summary>
    /// downloadsuccess counts entries whose file ends up with the listed MD5, whether already
    /// present or downloaded; only when it equals the list length is the update treated as done. A
    /// network error on the first fetch of a file ends the coroutine after sending -1 to the
    /// delegate, without calling ioo.gameManager.
    /// </summary>
    private IEnumerator DownLoadUpdateFilesAction(ArrayList fileNamelist, ArrayList md5list, string fileURL)
    {
        int count = fileNamelist.Count;
        int downloadsuccess = 0;
        for (int i = 0; i < count; i++)
        {

            string FileName = (string)fileNamelist[i];
            // md5list is read at the same index, so it must be at least as long as the name list.
            string FileMd5 = (string)md5list[i];
            string filePath = dataPath + FileName;
            // A skipped entry is never counted, so any such name makes the run end in
            // OnUpdateFailed.
            if (!IsInsideDataPath(filePath))
            {
                Debug.LogError("invalid file name in file list: " + FileName);
                continue;
            }
            bool fileDownload = false;
            if (File.Exists(filePath))
            {
                //判断文件是否存在，存在的话md5 比较

                string localFileMd5 = null;
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    localFileMd5 = SimpleFramework.Util.md5file(filePath);
                }
                else
                {
                    localFileMd5 = SimpleFramework.Util.md5file(filePath);
                }
                // A file already matching its MD5 is counted and not fetched again, which lets an
                // interrupted run pick up where it stopped.
                if (!localFileMd5.Equals(FileMd5))
                {
                    //重新下载
                    fileDownload = true;
                }
                else
                {
                    downloadsuccess++;
                }

            }
            else
            {
                fileDownload = true;
            }

            if (fileDownload)
            {

                //下载文件
                if (updateResourceDelegate != null)
                {
                    Loom.QueueOnMainThread(() =>
                    {
                        updateResourceDelegate(FileName, count, i);
                    });
                }

                string downURL = fileURL + FileName;
                downURL += "?time=" + DateTime.Now.Subtract(DateTime.Parse("1970-1-1")).TotalMilliseconds;
                Debug.LogError(downURL);
                WWW www = new WWW(downURL);
                yield return www;
                if (www.isDone)
                {
                    if (www.error != null)
                    {

                        Debug.LogError(www.error);
                        if (updateResourceDelegate != null)
                        {
                            Loom.QueueOnMainThread(() =>
                            {
                                updateResourceDelegate(FileName, count, -1);
                            });
                        }
                        www.Dispose();
                        yield break;
                    }

                    //下载成功
                    if (File.Exists(filePath))
                    {
                        // The old file is deleted and its folder created before writing, since a
                        // name like "ui/main.ab" may need a subfolder that does not exist yet.
                        File.Delete(filePath);
                    }

                    var dir = Path.GetDirectoryName(filePath);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    //写文件
                    File.WriteAllBytes(filePath, www.bytes);

                    //判断文件MD5
                    // 判断完整性
                    string localNewFileMd5 = null;
                    if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        localNewFileMd5 = SimpleFramework.Util.md5file(filePath);
                    }
                    else
                    {
                        localNewFileMd5 = SimpleFramework.Util.md5file(filePath);
                    }
                    // A mismatch gets one more fetch from resourceServer; if that fails or its MD5
                    // still differs, the entry stays uncounted and the run ends in failure.
                    if (localNewFileMd5.Equals(FileMd5))
                    {
                        downloadsuccess++;
                    }
                    else
                    {
                        downURL = downURL.Replace(cdnServer, resourceServer);
                        Debug.Log("MD5 Error reload downURL   " + downURL);
                        WWW redownload = new WWW(downURL);
                        yield return redownload;
                        if (redownload.isDone)
                        {
                            if (redownload.error != null)
                            {

                                Debug.LogError(redownload.error);
                            }
                            else
                            {
                                if (File.Exists(filePath))
                                {
                                    File.Delete(filePath);
                                }

                                dir = Path.GetDirectoryName(filePath);
                                if (!Directory.Exists(dir))
                                {
                                    Directory.CreateDirectory(dir);
                                }

                                //写文件
                                File.WriteAllBytes(filePath, redownload.bytes);

                                //判断文件MD5
                                // 判断完整性
                                localNewFileMd5 = null;
                                if (Application.platform == RuntimePlatform.IPhonePlayer)
                                {
                                    localNewFileMd5 = SimpleFramework.Util.md5file(filePath);
                                }
                                else
                                {
                                    localNewFileMd5 = SimpleFramework.Util.md5file(filePath);
                                }
                                if (localNewFileMd5.Equals(FileMd5))
                                {
                                    downloadsuccess++;
                                }
                            }
                        }
                        redownload.Dispose();
                    }

                }
                www.Dispose();
            }


        }
        Debug.Log("downloadsuccess:   " + downloadsuccess);
        // flist.txt is only replaced after every entry is verified, so a partial update leaves the
        // old list in place; FileMode.Open throws if LastdownFList.txt is missing.
        if (downloadsuccess == count)
        {
            string lastfile = dataPath + lastDownloadFileListName;
            using (FileStream fsRead = new FileStream(lastfile, FileMode.Open))
            {
                int fsLen = (int)fsRead.Length;
                byte[] listBytes = new byte[fsLen];
                fsRead.Read(listBytes, 0, listBytes.Length);
                string flieListNameLocation = dataPath + "flist.txt";
                File.WriteAllBytes(flieListNameLocation, listBytes);
            }
            if (updateResourceDelegate != null)
            {
                // This final notice is called directly, with the success count as index, so the
                // panel shows e.g. "12/12" and a full bar.
                updateResourceDelegate(string.Empty, count, downloadsuccess);
            }
            ioo.gameManager.ResourceUpdadeSuccess();
        }
        else
        {
            ioo.gameManager.OnUpdateFailed(string.Empty);
        }
    }

    /// <summary>
    /// Both paths are made absolute, and the file path must be strictly longer than the base and
    /// start with it. With dataPath "/data/", "a/b.ab" gives "/data/a/b.ab" and passes, "../x"
    /// gives "/x" and fails, and an empty name gives the base itself and fails the length test. An
    /// empty dataPath falls back to the current directory plus a separator.
    /// </summary>
    private bool IsInsideDataPath(string filePath)
    {
        string basePath = string.IsNullOrEmpty(dataPath)
            ? Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar
            : Path.GetFullPath(dataPath);
        string fullPath = Path.GetFullPath(filePath);
        return fullPath.Length > basePath.Length && fullPath.StartsWith(basePath, StringComparison.Ordinal);
    }

    public void DeleteLastDownloadFileList()
    {
        string lastfile = dataPath + lastDownloadFileListName;
        if (File.Exists(lastfile))
        {
            File.Delete(lastfile);
        }
    }


    /// <summary>
    /// 启动资源更新
    /// </summary>
    public void StartResourceUpdateCoreVersion(long ver, string flistDataUrl)
    {
        // The Lua manager and paths are filled here too, so this works even when Start has not run
        // yet.
        if (uluacriptMgr == null)
        {

            uluacriptMgr = ioo.gameManager.GetLuaScriptMgr();
        }
        if (SimpleFramework.AppConst.UpdateMode)
        {
            dataPath = SimpleFramework.Util.DataPath;
            resPath = SimpleFramework.Util.AppContentPath();
        }

        string lastfile = dataPath + lastDownloadFileListName;
        if (File.Exists(lastfile))
        {
            // Lua decides whether the saved list is usable for ver; if [0] is false a new list is
            // fetched, otherwise [1] to [3] hold names, MD5s and base URL in the same layout as
            // CheckCoreVersion.
            object[] result = uluacriptMgr.CallLuaFunction("UpdateFileListHelp.CheckLastDownloadVersion", dataPath, ver);
            bool lastDownloadFExist = (bool)result[0];
            Debug.LogError("Exists" + lastDownloadFExist + "     ");
            if (!lastDownloadFExist)
            {
                StartCoroutine(RequestFlistDataAction(flistDataUrl, ver));
            }
            else
            {
                ArrayList list = (ArrayList)result[1];
                ArrayList md5list = (ArrayList)result[2];
                string fileURL = (string)result[3];
                Debug.LogError("list ~~~~~~~~~~~~~   " + list.Count);
                if (list.Count > 0)
                {
                    StartCoroutine(DownLoadUpdateFilesAction(list, md5list, fileURL));
                }
                else
                {
                    string flieListNameLocation = dataPath + "flist.txt";
                    File.Copy(lastfile, flieListNameLocation, true);
                    ioo.gameManager.ResourceUpdadeSuccess(); //没有文件需要更新
                }
            }

        }
        else
        {
            Debug.LogError("Not Exists     ");
            // An exception reaching this call is logged by message only, and no failure is
            // reported to ioo.gameManager.
            try
            {
                StartCoroutine(RequestFlistDataAction(flistDataUrl, ver));

            }
            catch (Exception exc)
            {
                LogUtils.Log(exc.Message);
            }

        }



    }
}
