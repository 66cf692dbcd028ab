/*
 * Drives the startup loading screen: a progress bar that moves on timers while no real counts are
 * known, and jumps to real counts when unpacking or downloading is reported. Two self-restarting
 * coroutines do the timed movement, one for the update check and one for resource loading, and
 * each stops when its flag is cleared. Start registers the panel's methods as callbacks on
 * ioo.gameManager and ResourceUpdateManager, and those callbacks switch the flags, the text and
 * the visibility of the bar and the button. The loading chain ends by entering the next game page
 * once the bar reaches 1.
 */
using UnityEngine;

using System.Collections;

[System.Serializable]
public class Path2Component
{
    public string path;
    public Component comp;
    public Path2Component(string p, Component c)
    {
        path = p;
        comp = c;
    }
}

[System.Serializable]
public class TextureLoad
{
    public UITexture tex;
    public string resFrom;
    public string img;

}
public class Game_MainLoad_Panel : MonoBehaviour
{

    /// <summary>
    /// 进度条
    /// </summary>
    public UISlider progress_bar;



    public UILabel progressNumberCount;
    public UILabel progressContent;
    public UIButton updateButton;

    /// <summary>
    /// Flags read at the top of the timer coroutines: loadGoNextDalate keeps the loading chain
    /// going, loadResorce keeps the check chain going, gotoNext allows the page switch once;
    /// progressIndex is the next value written to the bar.
    /// </summary>
    bool loadGoNextDalate;
    bool loadResorce = true;
    bool gotoNext = true;
    float progressIndex = 0.1f;

    void Start()
    {
        CrossPlatformInterface.Instance.CrossPlatFormInstance.OnUMBeginLogPageView("MainLoad");

        if (SimpleFramework.AppConst.UpdateMode && !ioo.gameManager.gameNoUpdate)
        {
            loadResorce = true;
            StartCoroutine(UpdateCheckProgress());
        }
        else
        {
            loadGoNextDalate = true;
            progressContent.text = "正在加载资源......";
            StartCoroutine(DelayToUpdateProgress());
        }

        UIEventListener.Get(updateButton.gameObject).onClick += updateGameResource;
        ioo.gameManager.uncompressDelegate = UncompressNotify;
        ioo.gameManager.updataDelegate = startUpdateNotify;
        ResourceUpdateManager.GetInstance().updateResourceDelegate = UpdateResourceNotify;
        // If the check has already failed before this panel started, the failure state with the
        // retry button is shown at once.
        if (ioo.gameManager.updateCheckFalid)
        {
            startUpdateNotify(400);
        }

    }


    public void UncompressNotify(string name, int count, int currentIndex)
    {
        loadResorce = false;
        loadGoNextDalate = false;

        progressContent.text = "正在解包文件,解包过程不消耗流量 ";

        // Real counts replace the timed value, e.g. file 3 of 12 gives 0.25 and "3/12"; clearing
        // both flags stops whichever timer chain is running at its next step.
        this.progress = (currentIndex * 1f) / count;

        progressNumberCount.text = currentIndex + "/" + count;
    }


    public void updateGameResource(GameObject go)
    {
        CrossPlatformInterface.Instance.CrossPlatFormInstance.OnUMEvent("MainLoad_Update");
        // Removing the saved file list makes the next StartResourceUpdateCoreVersion fetch the
        // list again instead of resuming from it.
        ResourceUpdateManager.GetInstance().DeleteLastDownloadFileList();
        if (CrossPlatformInterface.Instance.CrossPlatFormInstance.OnCheckNetConnect())
        {
            StartCoroutine(ioo.gameManager.OnUpdateResource());
            loadGoNextDalate = false;
            progressIndex = 0.5f;
            this.progress = 0.05f;
            loadResorce = true;
            progressNumberCount.text = string.Empty;
            progressContent.text = "正在检查更新......";
            progress_bar.gameObject.SetActive(true);
            updateButton.gameObject.SetActive(false);
            StartCoroutine(UpdateCheckProgress());
        }
        else
        {
            progressContent.text = "检查更新失败,请请检查网络设置,重新更新";
        }
    }

    /// <summary>
    /// 更新通知函数
    /// </summary>
    /// <param name="state"></param>
    public void startUpdateNotify(int state)
    {
        // State 1 starts the check timer from 0.1, state 2 the loading timer from 0.075, state 400
        // hides the bar and shows the retry button; other values change nothing.
        if (state == 1)
        {
            progressIndex = 0.1f;
            loadResorce = true;
            progressNumberCount.text = string.Empty;
            progressContent.text = "正在检查更新......";
            StartCoroutine(UpdateCheckProgress());
            progress_bar.gameObject.SetActive(true);
            updateButton.gameObject.SetActive(false);
        }
        else if (state == 2)
        {
            loadGoNextDalate = true;
            progressIndex = 0.075f;
            progressContent.text = "正在加载资源......";
            progressNumberCount.text = string.Empty;
            StartCoroutine(DelayToUpdateProgress());
            progress_bar.gameObject.SetActive(true);
            updateButton.gameObject.SetActive(false);
        }
        else if (state == 400)
        {
            loadResorce = false;
            progressContent.text = "检查更新失败，请重新更新";
            progress_bar.gameObject.SetActive(false);
            updateButton.gameObject.SetActive(true);
        }
    }


    public void UpdateResourceNotify(string name, int count, int currentIndex)
    {
        // An index of -1 is the failure signal sent by DownLoadUpdateFilesAction; the final
        // success call passes the count as the index, filling the bar to 1.
        if (currentIndex == -1)
        {
            loadResorce = false;
            progressContent.text = "文件更新失败，请重新检测更新";
            updateButton.gameObject.SetActive(true);
            return;
        }
        loadResorce = false;
        progressContent.text = "正在更新文件 ";
        this.progress = (currentIndex * 1f) / count;

        progressNumberCount.text = currentIndex + "/" + count;
    }


    /// <summary>
    /// 进度条显示函数
    /// </summary>
    public float progress
    {
        set
        {
            if (progress_bar != null)
            {
                progress_bar.value = value;
            }
        }
    }

    /// <summary>
    /// Each call takes one step and starts a fresh copy of itself; from 0.1, in steps of 0.05 every
    /// 0.2 s, it needs about 18 steps to reach 1, and then it stops without moving to the next
    /// page.
    /// </summary>
    IEnumerator UpdateCheckProgress()
    {
        if (loadResorce)
        {
            if (progressIndex >= 1)
            {
                yield break;
            }

            yield return new WaitForSeconds(0.2f);
            this.progress = progressIndex;
            progressIndex = progressIndex + 0.05f;
            StartCoroutine(UpdateCheckProgress());
        }
    }

    IEnumerator DelayToUpdateProgress()
    {
        if (loadGoNextDalate)
        {
            if (progressIndex >= 1)
            {
                this.progress = 1;
                yield return new WaitForSeconds(0.3f);

                if (gotoNext)
                {
                    gotoNext = false;
                    GamePageStackManager.Instance.GoEnterNextGamePage();
                    CrossPlatformInterface.Instance.CrossPlatFormInstance.OnUMEndLogPageView("MainLoad");
                }

            }
            else
            {

                yield return new WaitForSeconds(0.1f);
                this.progress = progressIndex;
                // While the network check has not succeeded the bar holds still; otherwise it
                // gains 0.02 every 0.1 s, so from 0.075 it reaches 1 in about 47 steps.
                if (ioo.gameManager.checknetworksuccess)
                {
                    progressIndex += 0.02f;
                }
                StartCoroutine(DelayToUpdateProgress());
            }
        }
    }


    void OnDestroy()
    {

        UIEventListener.Get(updateButton.gameObject).onClick -= updateGameResource;
    }
}
