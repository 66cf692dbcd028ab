/*
 * Shows the gun's fire animation once. Start sets the flag and plays aniPlay one time; when
 * AnimationSpritePlayOneEnd runs, it clears the flag and hides the parent object.
 */
using UnityEngine;

/// <summary>
/// 炮开火的火焰动画，播完隐藏火焰（GunMoveController 开火时显示）
/// </summary>
public class GunFireController : MonoBehaviour
{
    public AnimationSprite aniPlay;
    public bool palyAnimation = false;

    public void StartGunFireAnimation()
    {
        palyAnimation = true;
        aniPlay.PlayOneTime();
    }

    void AnimationSpritePlayOneEnd()
    {
        palyAnimation = false;
        transform.parent.gameObject.SetActive(false);
    }
}
