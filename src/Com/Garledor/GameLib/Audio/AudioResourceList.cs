/*
 * Keeps a static registry of AudioClip lists. Each component adds itself in Awake, and a name
 * lookup searches the registered lists in registration order. Clear drops the whole registry, and
 * the next access to Sources starts a new, empty one.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Com.Garledor.GameLib.Audio
{
    public class AudioResourceList : MJBehaviour
    {
        public List<AudioClip> AudioList;

        /// <summary>
        /// Stays null until Sources is first read, and goes back to null after Clear.
        /// </summary>
        private static List<AudioResourceList> mSources = null;
        public static List<AudioResourceList> Sources
        {
            get
            {
                if (mSources == null)
                {
                    mSources = new List<AudioResourceList>();
                }
                return mSources;
            }
        }
        void Awake()
        {
            RegisterResourceList(this);
        }

        /// <summary>
        /// Skips null entries and compares names case-insensitively. For example, a request for
        /// "Click" matches a clip named "click", and the first match wins.
        /// </summary>
        public AudioClip GetClipInList(string name)
        {
            for (int i = 0; i < AudioList.Count; i++)
            {
                if (AudioList[i] == null)
                {
                    continue;
                }
                if (AudioList[i].name.ToLower() == name.ToLower())
                {
                    return AudioList[i];
                }

            }
            return null;

        }

        /// <summary>
        /// Contains stops the same component from being added twice if it is registered again.
        /// </summary>
        public static void RegisterResourceList(AudioResourceList item)
        {
            if (!Sources.Contains(item))
            {
                Sources.Add(item);
            }
        }


        public static AudioClip GetAudioClipByName(string name)
        {
            for (int i = 0; i < Sources.Count; i++)
            {
                AudioClip clip = Sources[i].GetClipInList(name);
                if (clip != null)
                {
                    return clip;
                }
            }
            return null;
        }

        /// <summary>
        /// Has an effect only in play mode. In edit mode the registry is kept.
        /// </summary>
        public static void Clear()
        {
            if (Application.isPlaying)
            {
                if (mSources != null)
                {
                    mSources = null;
                }
            }

        }
    }

}
