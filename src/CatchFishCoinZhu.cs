using UnityEngine;

/// <summary>
/// 捕鱼金币柱（Lua 使用，C# 里没有调用）
/// </summary>
public class CatchFishCoinZhu : MonoBehaviour
{
}
