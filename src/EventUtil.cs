/*
 * The event helper that LuaBinder registers for Lua; no caller asks it for anything.
 */
public class EventUtil
{
}
