/*
 * Plays the particle system matching netKindId, then returns the net object to the
 * LYPYGameSpawnManager pool. StartNetAnimation runs PlayParticle twice: once at once, to activate
 * and play the matching system, and again after 1.3 seconds through the Stop coroutine. The second
 * call recycles the object if that system has stopped playing.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 击中鱼的网动画
/// </summary>
public class NetAnimation : MonoBehaviour
{
    private NetKind netKindId;
    public ParticleSystem netParticle_2;
    public ParticleSystem netParticle_3;
    public ParticleSystem netParticle_4;

    private bool DoWork=false;
    /// <summary>
    /// Makes the first PlayParticle call start the system and the later call only check it;
    /// StartNetAnimation sets it again for each use.
    /// </summary>
    private bool StartWork = false;

    public void StartNetAnimation()
    {        
        DoWork = true;
        StartWork = true;
        PlayParticle();
        StartCoroutine(Stop());        
    }
    
    IEnumerator Stop()
    {
        // Recycling happens only in this second call, and only if the system has finished by then.
        yield return new WaitForSeconds(1.3f);
        PlayParticle();
    }
    
    public void PlayParticle()
    {
        switch (netKindId)
        {
            case NetKind.NET_KIND_2:
                {
                    if (StartWork)
                    {                        
                        netParticle_2.gameObject.SetActive(true);
                        netParticle_3.gameObject.SetActive(false);
                        netParticle_4.gameObject.SetActive(false);
                        netParticle_2.Play(true);
                        StartWork = false;
                    }
                    // Right after Play the system reports that it is playing, so the first call
                    // falls through without recycling.
                    var doPlay = netParticle_2.isPlaying;
                    if (doPlay == false)
                    {
                        // Deactivating the child before recycling leaves the pooled net with no
                        // active system until its next start.
                        netParticle_2.Stop(true);
                        netParticle_2.gameObject.SetActive(false);
                        LYPYGameSpawnManager.Instance.OnRecycle(gameObject);
                    }
                }
                break;
            case NetKind.NET_KIND_3:
                {
                    // Same pattern as NET_KIND_2, with only the third system active.
                    if (StartWork)
                    {
                        netParticle_2.gameObject.SetActive(false);
                        netParticle_3.gameObject.SetActive(true);
                        netParticle_4.gameObject.SetActive(false);
                        netParticle_3.Play(true);                        
                        StartWork = false;
                    }
                    var doPlay = netParticle_3.isPlaying;
                    if (doPlay == false) {
                        netParticle_3.Stop(true);
                        netParticle_3.gameObject.SetActive(false);
                        LYPYGameSpawnManager.Instance.OnRecycle(gameObject);
                    }
                    
                }
                break;
            case NetKind.NET_KIND_4:
                {
                    // Same pattern, with only the fourth system active and recycled.
                    if (StartWork)
                    {
                        netParticle_2.gameObject.SetActive(false);
                        netParticle_3.gameObject.SetActive(false);
                        netParticle_4.gameObject.SetActive(true);
                        netParticle_4.Play(true);                        
                        StartWork = false;
                    }
                    var doPlay = netParticle_4.isPlaying;
                    if (doPlay == false) {
                        netParticle_4.Stop(true);
                        netParticle_4.gameObject.SetActive(false);
                        LYPYGameSpawnManager.Instance.OnRecycle(gameObject);
                    }
                    
                }
                break;
        }       
    }
}
