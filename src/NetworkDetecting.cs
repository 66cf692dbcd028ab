/*
 * Pings one IP address in a loop while detection is on, and logs a warning for each ping not
 * answered within PING_TIME_OUT seconds. A coroutine checks each result frame by frame, then
 * pauses 8 s before the next ping. isDetecting stops a second Detecte call from starting a
 * parallel loop, and StopDetecte ends the loop.
 */
using UnityEngine;
using System.Collections;


public class NetworkDetecting : MonoBehaviour {
    private string ip;
    private bool isDetecting;
    private const float PING_TIME_OUT = 2f;
            
    public void Detecte()
    {
        if (!isDetecting)
        {
            isDetecting = true;
            StartCoroutine(PingDomain());
        }
    }

    public void Detecte(string pingIP)
    {
        // The address is updated even while a loop runs, and the next iteration pings the new one.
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
        StopAllCoroutines();
    }

    IEnumerator PingDomain() {
        while (isDetecting)
        {

            Ping ping = new Ping(ip);
            // a Ping is no AsyncOperation: wait until it is done or times out
            float pingStart = Time.time;
            while (!ping.isDone && Time.time - pingStart < PING_TIME_OUT)
            {
                yield return null;
            }
            if (ping.isDone)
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
