/*
 * Plays a sprite-sheet animation once by moving the material's texture window over a grid of
 * cells, then tells ancestor objects it has finished.
 */
using UnityEngine;

/// <summary>
/// 序列帧动画：贴图分成 columnXSize x columnYSize 格，按 frameSpeed（帧/秒）逐格播放一遍，
/// 播完向上发送 AnimationSpritePlayOneEnd
/// </summary>
public class AnimationSprite : MonoBehaviour
{
    public int columnXSize = 1;
    public int columnYSize = 1;
    public float frameSpeed = 30f;

    private bool playing = false;
    private float startTime;

    public void PlayOneTime()
    {
        playing = true;
        startTime = Time.time;
        ShowFrame(0);
    }

    void Update()
    {
        if (!playing)
        {
            return;
        }
        // Frame index comes from elapsed time: 0.5 s at 30 frames per second gives frame 15, and a
        // 4x4 grid ends once it reaches 16.
        int frame = (int)((Time.time - startTime) * frameSpeed);
        if (frame >= columnXSize * columnYSize)
        {
            playing = false;
            ShowFrame(0);
            gameObject.SendMessageUpwards("AnimationSpritePlayOneEnd", null, SendMessageOptions.DontRequireReceiver);
            return;
        }
        ShowFrame(frame);
    }

    void ShowFrame(int frame)
    {
        Material material = gameObject.renderer.material;
        material.mainTextureScale = new Vector2(1.0f / columnXSize, 1.0f / columnYSize);
        // Cells run left to right, top row first: with a 4x4 grid, frame 5 gives an offset of
        // (0.25, 0.5).
        material.mainTextureOffset = new Vector2((float)(frame % columnXSize) / columnXSize, 1.0f - (float)(frame / columnXSize + 1) / columnYSize);
    }
}
