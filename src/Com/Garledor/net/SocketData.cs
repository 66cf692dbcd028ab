/*
 * Encodes and checks frames in place, before send and after receive. Encoding sums the plain bytes
 * from index 3 to the end into an 8-bit checksum stored at index 2, and replaces each of those
 * bytes through Packet.netskp_encodeMap. Decoding maps them back through netskp_decodeMap and
 * compares the sum of the decoded bytes with index 2. The 2-byte length prefix is left unmapped so
 * the receiver can frame the stream before decoding.
 */
using com.garledor.definition;
using System.ByteBuffer;
using UnityEngine;
namespace com.garledor.net
{
    public class SocketData
    {
        public SocketData()
        {
        }
        public static int m_cbDataFlag = Packet.DK_MAPPED | Packet.DK_ENCRYPT 
                                         | Packet.DK_COMPRESS | Packet.DK_NEW_VERSION;
        public static bool MappedBufferNetSkp(ByteBuffer pcbDataBuffer, int m_wBufferSize)
        {
            // Masking after each add keeps the sum modulo 256, e.g. 200 + 100 leaves 44. Each byte
            // is summed before it is replaced.
            short sCheckSum = 0;
            for (int i = 3; i < m_wBufferSize; i++)
            {
                short sValue = pcbDataBuffer.Get(i);
                sValue = (short)(sValue & 0xFF);
                sCheckSum += sValue;
                sCheckSum = (short)(sCheckSum & 0xFF);
                pcbDataBuffer.Put(i, Packet.netskp_encodeMap[sValue]);
            }
            // The checksum goes to index 2, the byte SendMessage left as 0.
            pcbDataBuffer.Position = 2;
            pcbDataBuffer.PutByte((byte)sCheckSum);
            return true;
        }
        public static bool UnMappedBufferNetSkp( ByteBuffer m_cbDataBuffer, int m_wBufferSize)
        {
            // Under 6 bytes there is no room for the prefix, checksum and command.
            if (m_wBufferSize < 6)
            {
                return false;
            }
            short sCheckSum = 0;
            for (int i = 3; i < m_wBufferSize; i++)
            {
                short sValue = m_cbDataBuffer.Get(i);
                sValue = (short)(sValue & 0xFF);
                m_cbDataBuffer.Put(i, Packet.netskp_decodeMap[sValue]);
                // The byte is read back after mapping so the checksum covers decoded values,
                // matching the plain bytes summed on encode.
                sValue = m_cbDataBuffer.Get(i);
                sCheckSum += sValue;
                sCheckSum = (short)(sCheckSum & 0xFF);
            }
            byte tempSum = m_cbDataBuffer.Get(2L);
            if (tempSum != sCheckSum)
            {
                // On a mismatch the buffer has already been unmapped in place.
                return false;
            }
            return true;
        }
        public static bool EncryptBuffer(ByteBuffer m_cbDataBuffer, int wDataSize)
        {
            return true;
        }
        public static ushort SeedRandMap( ushort wSeed)
        {
            uint dwHold = wSeed;
            // Widens the seed, computes seed * 241103 + 2533101 and keeps bits 16 to 31: seed 0
            // gives 38 and seed 1 gives 42.
            return (ushort)((long)(dwHold * 241103UL + 2533101UL) >> 16);
        }
        public static bool CrevasseBuffer()
        {
            return true;
        }
        public static bool encodeSkpNetSocketData(ByteBuffer m_cbDataBuffer, int wDataSize)
        {
            // A size of 6 + len above 65533 is refused, so the length field len + 4 stays at most
            // 65531 and fits in two bytes.
            if (wDataSize > 65533)
            {
                return false;
            }
            //映射发送数据
            if (!MappedBufferNetSkp(m_cbDataBuffer, wDataSize))
            {
                Debug.LogError("encodeSkpNetSocketData====DK_MAPPED");
                return false;
            }

            return true;
        }

       
        public static bool decoderSkpNetSocketData(ByteBuffer pcbDataBuffer, int wBufferSize)
        {
          
            //先进行反映射
            if (!UnMappedBufferNetSkp(pcbDataBuffer, wBufferSize))
            {
                return false;
            }
            
            return true;
        }
    }
}
