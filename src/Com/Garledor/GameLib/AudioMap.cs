/*
 * Gives each AudioSituation value a fixed clip-name string. The dictionary is built on first
 * access to Map, separately for each component instance.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Com.Garledor.GameLib
{
    /// <summary>
    /// AudioClip 名字的映射表，解耦声音对应的地址
    /// </summary>
    public class AudioMap : MJBehaviour
    {
        /// <summary>
        /// 声音环境和地址的映射
        /// </summary>
        private Dictionary<AudioSituation, string> mMap;
        /// <summary>
        /// Builds all seventeen entries the first time Map is read and returns the same dictionary
        /// afterwards. Add throws on a duplicate key, so each AudioSituation can appear only once
        /// in this list.
        /// </summary>
        public Dictionary<AudioSituation, string> Map
        {
            get
            {
                if (mMap == null)
                {

                    mMap = new Dictionary<AudioSituation, string>();
                    mMap.Add(AudioSituation.BackGround, "background_sound");
                    mMap.Add(AudioSituation.GameEnd, "game_end");
                    mMap.Add(AudioSituation.Chi, "Chi");
                    mMap.Add(AudioSituation.Gang, "Gang");
                    mMap.Add(AudioSituation.Hu, "Hu");
                    mMap.Add(AudioSituation.Peng, "Peng");
                    mMap.Add(AudioSituation.Buhua, "BuHua");
                    mMap.Add(AudioSituation.Ting, "Ting");
                    mMap.Add(AudioSituation.hall_heping, "hall_heping");
                    mMap.Add(AudioSituation.hall_liaoning, "hall_liaoning");
                    mMap.Add(AudioSituation.hall_santang, "hall_santang");
                    mMap.Add(AudioSituation.hall_wushi, "hall_wushi");
                    mMap.Add(AudioSituation.Coin, "getCoin");
                    mMap.Add(AudioSituation.Gold, "getGold");
                    mMap.Add(AudioSituation.Click, "click");
                    mMap.Add(AudioSituation.Scroll, "scroll");
                    mMap.Add(AudioSituation.BackGroung_All, "background_all");
                }
                return mMap;
            }
        }


    }


}
