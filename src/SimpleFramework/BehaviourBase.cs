/*
 * Base of the framework's Lua-driven behaviours.
 */
using UnityEngine;

namespace SimpleFramework
{
    public class BehaviourBase : MonoBehaviour
    {
    }
}
