/*
 * The byte buffer that LuaBinder registers for Lua (SimpleFramework.ByteBuffer; the sockets use
 * System.ByteBuffer.ByteBuffer); no caller asks it for anything.
 */
namespace SimpleFramework
{
    public class ByteBuffer
    {
    }
}
