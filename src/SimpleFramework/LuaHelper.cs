/*
 * The Lua helper that LuaBinder registers for Lua; no caller asks it for anything.
 */
namespace SimpleFramework
{
    public class LuaHelper
    {
    }
}
