/*
 * The grid component that LuaBinder registers for Lua; no caller asks it for anything.
 */
using UnityEngine;

namespace SimpleFramework
{
    public class WrapGrid : MonoBehaviour
    {
    }
}
