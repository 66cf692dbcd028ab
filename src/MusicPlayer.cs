/*
 * Background music: one player under the static Container, playing a clip found by name through
 * AudioResourceList. Volume is the track's own; OnVolumeChange takes the game's music volume.
 */
using UnityEngine;
using Com.Garledor.GameLib;
using Com.Garledor.GameLib.Audio;

public class MusicPlayer : MJBehaviour
{
    private static GameObject container;
    private AudioSource source;
    private float volume = 1f;
    private float volumeScale = 1f;

    public static GameObject Container
    {
        get
        {
            if (container == null)
            {
                container = new GameObject("MusicPlayerContainer");
            }
            return container;
        }
    }

    /// <summary>Plays the named clip on the player under Container, made on the first call.</summary>
    public static MusicPlayer Play(string name, float volume, bool loop)
    {
        MusicPlayer player = Container.GetComponentInChildren<MusicPlayer>();
        if (player == null)
        {
            GameObject go = new GameObject("MusicPlayer");
            go.transform.parent = Container.transform;
            player = go.AddComponent<MusicPlayer>();
        }
        AudioClip clip = AudioResourceList.GetAudioClipByName(name);
        if (clip == null)
        {
            Debug.LogWarning("MusicPlayer no audio clip " + name);
        }
        player.Source.clip = clip;
        player.Volume = volume;
        player.Loop = loop;
        player.OnPlay();
        return player;
    }

    private AudioSource Source
    {
        get
        {
            if (source == null)
            {
                source = gameObject.AddComponent<AudioSource>();
            }
            return source;
        }
    }

    public bool Loop
    {
        set { Source.loop = value; }
    }

    public float Volume
    {
        get { return volume; }
        set
        {
            volume = value;
            Source.volume = volume * volumeScale;
        }
    }

    public bool IsPlaying
    {
        get { return Source.isPlaying; }
    }

    /// <summary>The game's music volume changed (0..1).</summary>
    public void OnVolumeChange(float value)
    {
        volumeScale = value;
        Source.volume = volume * volumeScale;
    }

    public void OnPlay()
    {
        Source.Play();
    }
}
