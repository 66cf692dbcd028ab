/*
 * Stand-in for the Unity engine's asset types: data holders with no output (no rendering).
 */
using System;

namespace UnityEngine
{
    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public partial class Texture2D : Texture
    {
        byte[] encoded;
        Color32[] pixels;

        public Texture2D(int width, int height) { Resize(width, height); }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

        public bool Resize(int width, int height)
        {
            this.width = width; this.height = height;
            pixels = new Color32[Math.Max(0, width * height)];
            return true;
        }

        /// <summary>Takes PNG or JPEG bytes and their size; false (size unchanged) for bytes that are no image.</summary>
        public bool LoadImage(byte[] data)
        {
            if (!ImageSize(data, out int w, out int h)) return false;
            Resize(w, h);
            encoded = data;
            return true;
        }
        /// <summary>
        /// In this stub EncodeToPNG gives back the bytes last passed to LoadImage, or null, and
        /// LoadImage leaves the pixels blank, while Unity decodes the image into pixels and encodes
        /// the current pixels.
        /// </summary>
        public byte[] EncodeToPNG() { return encoded; }
        public Color32[] GetPixels32() { return pixels; }
        public Color[] GetPixels() { return Array.ConvertAll(pixels, c => (Color)c); }
        public void SetPixels32(Color32[] colors) { pixels = colors; }
        public void SetPixels(Color[] colors) { pixels = Array.ConvertAll(colors, c => (Color32)c); }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        static bool ImageSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d == null || d.Length < 24) return false;
            if (d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                w = d[16] << 24 | d[17] << 16 | d[18] << 8 | d[19];
                h = d[20] << 24 | d[21] << 16 | d[22] << 8 | d[23];
                return true;
            }
            if (d[0] == 0xFF && d[1] == 0xD8)
            {
                for (int i = 2; i + 9 < d.Length;)
                {
                    if (d[i] != 0xFF) return false;
                    int marker = d[i + 1], len = d[i + 2] << 8 | d[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3)
                    {
                        h = d[i + 5] << 8 | d[i + 6];
                        w = d[i + 7] << 8 | d[i + 8];
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
    }

    public partial class TextAsset : Object
    {
        public byte[] bytes { get; set; } = new byte[0];
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
    }
}
