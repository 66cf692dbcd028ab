/*
 * Draws a string as a row of sprite images instead of a font. Each character is looked up in a
 * character-to-sprite-name table chosen by the map setting. The sprite at the same index in
 * MSprites is shown with that image and placed to the right of the previous one. Setting Text
 * redraws at runtime. In the editor, outside play mode, the gizmo callback redraws whenever the
 * Value field changes. Every redraw first hides all sprites and resets the running width.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Com.Garledor.GameLib.UI;
using System.Linq;

namespace Com.Garledor.GameLib.UI
{
    public class MJUIMultTextureFont : MJUIWidget
    {
        /// <summary>
        /// Selects which table Map builds. It is read only while the table is empty, so changing it
        /// after the first lookup keeps the earlier table.
        /// </summary>
        public FontMaker map;
        public string Value = string.Empty;
        /// <summary>
        /// Last string the editor preview drew, so the preview redraws only when Value changes.
        /// </summary>
        private string bakText = string.Empty;
        /// <summary>
        /// Pool of sprite slots, one per character position; characters beyond its length are not
        /// drawn.
        /// </summary>
        public List<MJUISprite> MSprites;
        public enum FontMaker
        {
            Gold, Blue, Counter,
        }

        private Dictionary<string, string> mMap = new Dictionary<string, string>();
        /// <summary>
        /// Built on first use because mMap starts empty. Gold covers digits and four CJK
        /// characters, Counter covers digits plus two CJK characters, '.' and '$', and Blue covers
        /// digits only.
        /// </summary>
        private Dictionary<string, string> Map
        {
            get
            {
                if (mMap == null || mMap.Count < 1)
                {
                    mMap = new Dictionary<string, string>();

                    switch (map)
                    {
                        case FontMaker.Gold:
                            mMap.Add("第", "font_di");
                            mMap.Add("局", "font_ju");
                            mMap.Add("万", "font_wang");
                            mMap.Add("亿", "font_yi");
                            mMap.Add("0", "font_index_0");
                            mMap.Add("1", "font_index_1");
                            mMap.Add("2", "font_index_2");
                            mMap.Add("3", "font_index_3");
                            mMap.Add("4", "font_index_4");
                            mMap.Add("5", "font_index_5");
                            mMap.Add("6", "font_index_6");
                            mMap.Add("7", "font_index_7");
                            mMap.Add("8", "font_index_8");
                            mMap.Add("9", "font_index_9");
                            break;
                        case FontMaker.Counter:
                            mMap.Add("0", "font_counter_0");
                            mMap.Add("1", "font_counter_1");
                            mMap.Add("2", "font_counter_2");
                            mMap.Add("3", "font_counter_3");
                            mMap.Add("4", "font_counter_4");
                            mMap.Add("5", "font_counter_5");
                            mMap.Add("6", "font_counter_6");
                            mMap.Add("7", "font_counter_7");
                            mMap.Add("8", "font_counter_8");
                            mMap.Add("9", "font_counter_9");
                            mMap.Add("万", "font_counter_w");
                            mMap.Add("亿", "font_counter_y");
                            mMap.Add(".", "font_counter_.");
                            mMap.Add("$", "font_counter_$");
                            break;
                        case FontMaker.Blue:
                            mMap.Add("0", "ingame_num00");
                            mMap.Add("1", "ingame_num01");
                            mMap.Add("2", "ingame_num02");
                            mMap.Add("3", "ingame_num03");
                            mMap.Add("4", "ingame_num04");
                            mMap.Add("5", "ingame_num05");
                            mMap.Add("6", "ingame_num06");
                            mMap.Add("7", "ingame_num07");
                            mMap.Add("8", "ingame_num08");
                            mMap.Add("9", "ingame_num09");
                            break;
                        default:
                            break;
                    }
                }
                return mMap;
            }
        }


        /// <summary>
        /// Amount trimmed from each side of every glyph, so neighbouring sprites overlap by twice
        /// this value.
        /// </summary>
        public float inline = 12;
        /// <summary>
        /// EditorMode Test
        /// </summary>
        void OnDrawGizmos()
        {
            if (Application.isPlaying) return;
            if (Value != bakText)
            {
                mUpdate(Value);
                bakText = Value;
            }
        }

        private string mText = string.Empty;
        public string Text
        {
            get
            {
                return mText;
            }
            set
            {
                mText = value;
                mUpdate(mText);
            }
        }

        /// <summary>
        /// Running advance along x; the next glyph's left edge sits at this value minus inline.
        /// </summary>
        private float mWidth;
        private float mHeight;
        public override void Clear()
        {
            // Resets the advance and hides every slot, so glyphs from a longer previous string do
            // not linger.
            mWidth = 0;
            for (int i = 0; i < MSprites.Count; i++)
                MSprites[i].IsDispaly = false;
        }


        public override void OnTest()
        {
        }

        /// <summary>
        /// text must not be null. Slots are tied to character positions: an unmapped character
        /// leaves its slot hidden and adds no width, so later glyphs close the gap.
        /// </summary>
        public void mUpdate(string text)
        {
            Clear();

            for (int i = 0; i < text.Length; i++)
            {
                string character = text.Substring(i, 1);
                if (Map.ContainsKey(character))
                {
                    string spriteName = Map[character];
                    if (i < MSprites.Count)
                    {
                        MJUISprite item = MSprites[i];
                        item.IsDispaly = true;

                        // SetSprite goes through the lazy sprite getter, which fills mSprite when
                        // a UISprite is attached; reading item.mSprite next relies on that lookup.
                        item.SetSprite(spriteName);
                        item.mSprite.MakePixelPerfect();
                        // Centres the glyph half its width past the advance, shifted left by
                        // inline. With inline 12 and two 40-wide glyphs, the first sits at x 8 and
                        // the advance becomes 16; the second sits at x 24 and the advance becomes
                        // 32.
                        item.transform.localPosition = new Vector3(mWidth + item.mSprite.width / 2f - inline, 0);
                        mWidth += item.mSprite.width - inline * 2;


                    }
                }
            }

        }

    }
}
