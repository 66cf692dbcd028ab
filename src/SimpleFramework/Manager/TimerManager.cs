/*
 * The timer manager that LuaBinder registers for Lua; no caller asks it for anything.
 */
using UnityEngine;

namespace SimpleFramework.Manager
{
    public class TimerManager : MonoBehaviour
    {
    }
}
