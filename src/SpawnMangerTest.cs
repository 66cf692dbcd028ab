/*
 * Exercises a SpawnManager. Start fetches one object by FetchObjName, then a coroutine fetches ten
 * more 0.2 s apart, placing them at x = 1.2 to 12 and keeping the sixth in temp.
 */
using Com.Garledor.Huanle.MJ;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class SpawnMangerTest : MonoBehaviour
{
    public Com.Garledor.Huanle.MJ.SpawnManager manager;

    public GameObject temp;

    public string FetchObjName = "TempPrefab";

    public void Start()
    {
        manager.Fetch(FetchObjName, null);

        StartCoroutine(DelayToFetch());
    }


    public void Update()
    {
    }

    public IEnumerator DelayToFetch()
    {
        int i = 1;
        for (; i <= 10; i++)
        {
            yield return new WaitForSeconds(0.2f);
            GameObject g = manager.Fetch(FetchObjName, null);
            if (i == 6)
            {
                temp = g;
            }
            g.transform.position = new Vector3(i * 1.2f, 0, 0);
        }

        // i carries over as 11 from the first loop, so this runs four times, each time fetching an
        // object and returning it through OnRecycle 0.2 s later.
        for (; i < 15; i++)
        {
            yield return new WaitForSeconds(0.2f);
            GameObject g = manager.Fetch(FetchObjName, null);
            yield return new WaitForSeconds(0.2f);

            manager.OnRecycle(g);
        }
    }

}
