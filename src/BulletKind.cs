/// <summary>
/// 子弹种类
/// </summary>
public enum BulletKind
{
    BULLET_KIND_1_NORMAL = 0,
    BULLET_KIND_2_NORMAL,
    BULLET_KIND_3_NORMAL,
    BULLET_KIND_4_NORMAL,
    BULLET_KIND_1_ION,
    BULLET_KIND_2_ION,
    BULLET_KIND_3_ION,
    BULLET_KIND_4_ION,
    /// <summary>
    /// Equals 8, one past the last kind, since the members count up from 0.
    /// </summary>
    BULLET_KIND_COUNT
}
