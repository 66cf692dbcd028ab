/*
 * Plays the game's sound effects and music by clip name. The clips are found through the
 * AudioResourceList components that the sound bundles bring (see SoundResourceManager).
 */
using UnityEngine;
using Com.Garledor.GameLib.Audio;

public class AudioManager : MonoBehaviour
{
    private static AudioManager instance;
    private AudioSource sfxSource;
    private AudioSource musicSource;

    public static AudioManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<AudioManager>();
                if (instance == null)
                {
                    instance = new GameObject("AudioManager").AddComponent<AudioManager>();
                }
            }
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    public void PlaySFX(string clip, float volume, bool loop)
    {
        if (sfxSource == null) sfxSource = gameObject.AddComponent<AudioSource>();
        Play(sfxSource, clip, volume, loop);
    }

    public void PlayMusic(string clip, float volume, bool loop)
    {
        if (musicSource == null) musicSource = gameObject.AddComponent<AudioSource>();
        Play(musicSource, clip, volume, loop);
    }

    private void Play(AudioSource source, string name, float volume, bool loop)
    {
        AudioClip clip = AudioResourceList.GetAudioClipByName(name);
        if (clip == null)
        {
            Debug.LogWarning("AudioManager no audio clip " + name);
            return;
        }
        source.clip = clip;
        source.volume = volume;
        source.loop = loop;
        source.Play();
    }
}
