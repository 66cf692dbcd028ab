/*
 * Spins the object about z at speed degrees per second of NGUI RealTime, stopping on Pause until
 * Play.
 */
using UnityEngine;

public class MJUIRotate : MonoBehaviour
{
    bool mIsUpdate = true;
    public float speed = 6f;

    public void Play() {
        mIsUpdate = true;
    }
    public void Pause() {
        mIsUpdate = false;
    }
    private void Update()
    {
        if (mIsUpdate) {
            transform.localEulerAngles += Vector3.forward * speed * RealTime.deltaTime;
        }
    }
}
