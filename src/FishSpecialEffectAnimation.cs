/*
 * Plays a sprite-sheet animation by moving a material's texture offset and scale onto one grid
 * cell. StartNetAnimation records the start time and turns on DoWork; Update then works out the
 * frame from elapsed time on each frame. No frame counter is carried between calls.
 * AnimationSotpDestoryResource stops the updates and shows cell 0.
 */
using UnityEngine;

/// <summary>
/// 特效序列帧动画：effectMaterial 的贴图分成 columnXSize x columnYSize 格，
/// 按 frameSpeed（帧/秒）播放 CustomFrameNumber 帧（0 表示全部格子）。
/// lineMode 按行取格（否则按列），pingpangMode 来回播放，direction 为假时倒着播放，
/// destory 为真时播完一遍停止并隐藏。
/// </summary>
public class FishSpecialEffectAnimation : MonoBehaviour
{
    public int columnXSize = 1;
    public int columnYSize = 1;
    public bool lineMode = true;
    public bool pingpangMode = false;
    public float frameSpeed = 30f;
    public bool direction = true;
    public bool destory = false;
    public int lastFrameNo = 0;
    public int CustomFrameNumber = 0;
    public bool DoWork = false;
    public Material effectMaterial;

    private float startTime;

    void Update()
    {
        if (DoWork)
        {
            PlayAnimationSprite();
        }
    }

    /// <summary>
    /// 从第一帧开始播放
    /// </summary>
    public void StartNetAnimation()
    {
        startTime = Time.time;
        lastFrameNo = 0;
        DoWork = true;
        PlayAnimationSprite();
    }

    /// <summary>
    /// 停止播放，回到第一帧
    /// </summary>
    public void AnimationSotpDestoryResource()
    {
        DoWork = false;
        lastFrameNo = 0;
        ShowFrame(0);
    }

    /// <summary>
    /// 显示当前时间对应的帧
    /// </summary>
    public void PlayAnimationSprite()
    {
        int count = CustomFrameNumber > 0 ? CustomFrameNumber : columnXSize * columnYSize;
        // Ping-pong drops the repeated end cells. With count 4, length is 6 and the steps show
        // frames 0,1,2,3,2,1.
        int length = pingpangMode && count > 1 ? count * 2 - 2 : count;
        // For example, 0.5 s elapsed at 30 frames per second gives step 15.
        int step = (int)((Time.time - startTime) * frameSpeed);
        if (destory && step >= length)
        {
            AnimationSotpDestoryResource();
            gameObject.SetActive(false);
            return;
        }
        step %= length;
        // Steps past count run back down. With length 6, step 4 gives frame 2 and step 5 gives
        // frame 1.
        int frame = step < count ? step : length - step;
        if (!direction)
        {
            // Reversal is applied after ping-pong, so frame 0 becomes count - 1.
            frame = count - 1 - frame;
        }
        lastFrameNo = frame;
        ShowFrame(frame);
    }

    void ShowFrame(int frame)
    {
        // On a 4x2 grid in lineMode, frame 5 gives x 1 and y 1. Column mode divides by columnYSize
        // instead.
        int x = lineMode ? frame % columnXSize : frame / columnYSize;
        int y = lineMode ? frame / columnXSize : frame % columnYSize;
        effectMaterial.mainTextureScale = new Vector2(1.0f / columnXSize, 1.0f / columnYSize);
        // The v offset is flipped so that row 0 is the top row. With y 0 and columnYSize 2, the
        // offset is 0.5, which is the upper half.
        effectMaterial.mainTextureOffset = new Vector2((float)x / columnXSize, 1.0f - (float)(y + 1) / columnYSize);
    }
}
