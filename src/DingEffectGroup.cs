/*
 * Drives six FishSpecialEffectAnimation objects as one group. Start activates each object and
 * plays it from its first frame; stop resets each object to cell 0 and then hides it.
 */
using UnityEngine;

/// <summary>
/// 六个特效动画一起显示播放、一起停止隐藏
/// </summary>
public class DingEffectGroup : MonoBehaviour
{
    public FishSpecialEffectAnimation animation1;
    public FishSpecialEffectAnimation animation2;
    public FishSpecialEffectAnimation animation3;
    public FishSpecialEffectAnimation animation4;
    public FishSpecialEffectAnimation animation5;
    public FishSpecialEffectAnimation animation6;

    FishSpecialEffectAnimation[] Group()
    {
        // All six fields must be assigned in the inspector, because a null slot throws inside both
        // loops.
        return new FishSpecialEffectAnimation[] { animation1, animation2, animation3, animation4, animation5, animation6 };
    }

    public void StartEffectGroup()
    {
        foreach (FishSpecialEffectAnimation play in Group())
        {
            play.gameObject.SetActive(true);
            play.StartNetAnimation();
        }
    }

    public void StopEffectGroup()
    {
        foreach (FishSpecialEffectAnimation play in Group())
        {
            play.AnimationSotpDestoryResource();
            play.gameObject.SetActive(false);
        }
    }
}
