/*
 * Fixed avatar texture size in pixels, read by GetCustImage.
 */
using UnityEngine;

public class CrossPlatformDefine
{
    public const int HEAD_WIDTH = 128;
    public const int HEAD_HEIGHT = 128;
}
