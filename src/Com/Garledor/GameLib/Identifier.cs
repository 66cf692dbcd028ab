/*
 * Declares two one-method interfaces and three enums of state indexes.
 */
namespace Com.Garledor.GameLib
{
    public interface IClear
    {
        void Clear();
    }

    public interface IInit
    {
        void Init();
    }

    /// <summary>
    /// 声音环境
    /// </summary>
    public enum AudioSituation
    {
        /// <summary>
        /// Members count from 0, so Chi is 2, Coin is 12 and BackGroung_All is 16.
        /// </summary>
        BackGround, GameEnd, Chi, Gang, Hu, Peng, Buhua, Ting,
        hall_heping, hall_liaoning, hall_santang, hall_wushi,
        Coin, Gold, Click, Scroll, BackGroung_All,
    }

    /// <summary>
    /// MJUIDynamicSprite 的状态序号
    /// </summary>
    public enum MJUIDynamicSpriteState
    {
        /// <summary>
        /// On is 0 and Off is 1.
        /// </summary>
        On, Off,
    }
}

namespace Identifier
{
    /// <summary>
    /// 开关的状态序号
    /// </summary>
    public enum MJToogleState
    {
        On, Off,
    }
}
