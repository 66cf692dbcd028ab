/*
 * Checks the sound side of the game. Starting on the sound data folder loads the named sound
 * bundles and creates one AudioManager, and a second InitBasePage reuses both. Lua scripts then
 * play effects and music through AudioManager and MusicPlayer. Each test begins with
 * StartWithSound, which clears the clip list, starts the harness and steps frames until the
 * AudioManager object exists. It then returns a list that gathers warning log text, so that tests
 * can check that unknown clip names are reported.
 */
using System.Collections.Generic;
using Com.Garledor.GameLib.Audio;
using UnityEngine;
using Xunit;

public class AudioTests
{
    // Starts on tests/data/sound and waits for the sound bundles to bring the audio manager.
    static List<string> StartWithSound()
    {
        // AudioResourceList is used through static calls, so clearing it first stops clips
        // registered by an earlier test from answering lookups in this one.
        AudioResourceList.Clear();
        GameHarness.Start(GameHarness.Folder("sound"));
        // The bundles load over frames, so AudioManager can't be looked up right after Start;
        // Until steps frames and fails after ten seconds of game time.
        GameHarness.Until(() => GameObject.Find("AudioManager") != null);
        var warnings = new List<string>();
        // The handler is added after start, so only warnings raised from here on are collected.
        Application.logMessageReceived += (text, stack, type) => { if (type == LogType.Warning) warnings.Add(text); };
        return warnings;
    }

    static AudioSource SourceWith(GameObject go, string clip)
    {
        // Searches the object and all its children and returns the first AudioSource whose clip
        // has the given name, or null when none matches.
        foreach (AudioSource s in go.GetComponentsInChildren<AudioSource>())
            if (s.clip != null && s.clip.name == clip) return s;
        return null;
    }

    [Fact]
    public void SoundResourcesLoadTheNamedBundlesAndMakeTheAudioManager()
    {
        StartWithSound();

        SoundResourceManager sound = SoundResourceManager.Instance;
        Assert.NotNull(sound.GetPageMainAssetBundle("sound_common"));
        Assert.NotNull(sound.GetPageMainAssetBundle("sound_fish"));
        GameObject manager = GameObject.Find("AudioManager");
        Assert.Same(manager.GetComponent<AudioManager>(), AudioManager.Instance);
        Assert.NotNull(AudioResourceList.GetAudioClipByName("SOUND_BUTTON"));
        // The fish bundle's list is only loaded, not made: its clip is not found.
        Assert.Null(AudioResourceList.GetAudioClipByName("sound_coin"));
    }

    [Fact]
    public void LoadingTheSoundsAgainKeepsTheFirstBundlesAndOneAudioManager()
    {
        StartWithSound();
        SoundResourceManager sound = SoundResourceManager.Instance;
        AssetBundle common = sound.GetPageMainAssetBundle("sound_common");

        // A second InitBasePage with five frames stepped gives any reload time to run; the test
        // expects the same bundle object back and still one AudioManager.
        sound.InitBasePage();
        GameHarness.Frames(5);

        Assert.Same(common, sound.GetPageMainAssetBundle("sound_common"));
        Assert.Single(Object.FindObjectsOfType<AudioManager>());
    }

    [Fact]
    public void PlaySFXAndPlayMusicPutTheNamedClipOnASourceAndLogUnknownNames()
    {
        List<string> warnings = StartWithSound();
        AudioManager audio = AudioManager.Instance;

        // The sfx script is expected to play sound_button once at full volume and Background as
        // looping music at 0.4, and to ask for sound_none, which only yields a warning.
        GameHarness.Lua.DoFile("sfx");

        AudioSource sfx = SourceWith(audio.gameObject, "sound_button");
        AudioSource music = SourceWith(audio.gameObject, "Background");
        Assert.True(sfx.isPlaying);
        Assert.Equal(1f, sfx.volume);
        Assert.False(sfx.loop);
        Assert.True(music.isPlaying);
        Assert.Equal(0.4f, music.volume);
        Assert.True(music.loop);
        Assert.Contains(warnings, w => w.Contains("sound_none"));
        Assert.Equal("sound_button", sfx.clip.name);
    }

    [Fact]
    public void MusicPlayerFromLuaPlaysAndReusesItsContainer()
    {
        List<string> warnings = StartWithSound();

        GameHarness.Lua.DoFile("music");

        var lua = GameHarness.Lua.lua;
        Assert.Equal(true, lua["music.playing"]);
        // Lua numbers come back as double, so the volume is compared to five decimal places.
        Assert.Equal(0.8, (double)lua["music.volume"], 5);
        Assert.Equal(false, lua["music.none"]);
        Assert.Contains(warnings, w => w.Contains("no_such_music"));
        Assert.Equal(true, lua["music.same"]);
        Assert.Equal(true, lua["music.again"]);
        // Assert.Single checks that repeated plays left one MusicPlayer in the container, and it
        // returns that player for the source checks.
        MusicPlayer player = Assert.Single(MusicPlayer.Container.GetComponentsInChildren<MusicPlayer>());
        AudioSource source = player.GetComponent<AudioSource>();
        Assert.Equal("Background", source.clip.name);
        Assert.Equal(0.3f, source.volume, 5);
        Assert.False(source.loop);
    }
}
