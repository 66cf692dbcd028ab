/*
 * Packet definitions of the socket code: the data flags and the byte maps SocketData applies from
 * offset 3 of a frame. The maps are a permutation of 0..255 (odd multiplier plus offset, mod 256)
 * and its inverse; the game-server stand-in is handed the same two tables.
 */
namespace com.garledor.definition
{
    public class Packet
    {
        public const int DK_MAPPED = 0x01;
        public const int DK_ENCRYPT = 0x02;
        public const int DK_COMPRESS = 0x04;
        public const int DK_NEW_VERSION = 0x80;

        public static readonly byte[] netskp_encodeMap = new byte[256];
        public static readonly byte[] netskp_decodeMap = new byte[256];

        static Packet()
        {
            for (int i = 0; i < 256; i++)
            {
                byte b = (byte)((i * 157 + 53) & 0xFF);
                netskp_encodeMap[i] = b;
                netskp_decodeMap[b] = (byte)i;
            }
        }
    }
}
