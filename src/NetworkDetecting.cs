using UnityEngine;
using System.Collections;


public class NetworkDetecting : MonoBehaviour {
    private string ip;
    private bool isDetecting;
            
    public void Detecte()
    {
        isDetecting = true;
        StartCoroutine(PingDomain());
    }

    public void Detecte(string pingIP)
    {
        ip = pingIP;
        if (!isDetecting)
        {
            isDetecting = true;
            StartCoroutine(PingDomain());
        }
     
    }
    public void StopDetecte()
    {
        isDetecting = false;
    }

    IEnumerator PingDomain() {
        while (isDetecting)
        {

            Ping mPing = new Ping(ip);
            yield return mPing;
            if (mPing.isDone)
            {
            }
            else
            {
                LogUtils.LogWarning("Ping  IP :" + ip + "   Time   Out! ");
            }
            yield return new WaitForSeconds(8f);
        }
    }
}
