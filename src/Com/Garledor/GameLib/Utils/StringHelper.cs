/*
 * Converts between strings and byte arrays using the platform default encoding and UTF-8, and
 * formats large scores with Chinese unit suffixes. Every method is static and keeps no state. The
 * byte-to-string readers do no null checks, so a null buffer throws, either in the encoding call
 * or in the Length read.
 */
using System.Runtime.InteropServices;
using System;
using System.Text;

namespace Com.Garledor.GameLib.Utils
{
    public class StringHelper
    {
        public const string Encoding_GB18030 = "gb18030";

    
        /// <summary>
        /// Binds to functions linked into the native player binary ("__Internal") rather than to a
        /// separate library.
        /// </summary>
        [DllImport ("__Internal")]
        private static extern System.String IconvStringUsePlatform(byte[] source);

        [DllImport("__Internal")]
        private static extern System.IntPtr IconvStrint2GBKByteArrayUsePlatform(byte[] source);
    
       
        /// <summary>
        /// 转换成和操作系统默认编码一致的字节数组（如需转换指定编码的字节数组，特殊处理）
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] Strint2DefaultByteArray(String s)
        {
            return Encoding.Default.GetBytes(s);
        }

        public static String ByteArray2DefaultString(byte[] buffer)
        {
            return Encoding.Default.GetString(buffer);
        }

        public static byte[] Strint2UTF8ByteArray(String s)
        {
            return Encoding.UTF8.GetBytes(s);
        }

        public static String ByteArray2UTF8String(byte[] buffer)
        {
            return Encoding.UTF8.GetString(buffer);
        }

        public static byte[] Strint2GBKByteArray(String s)
        {
            return Encoding.GetEncoding("utf-8").GetBytes(s);
        }

        public static String ByteArray2GBKString(byte[] buffer)
        {
            // Counts bytes up to the first zero byte, so the string stops at a C-style terminator.
            // For {0x41,0x42,0,0x43}, tempLen is 2 and only the first two bytes are decoded; with
            // no zero byte the whole buffer is used.
            int length = buffer.Length;
            int tempLen = 0;
            for (int i = 0; i < length; i++)
            {
                if (buffer[i] == 0)
                {
                    break;
                }
                else
                {
                    tempLen++;
                }
            }
            byte[] tempBuf = new byte[tempLen];
            Array.Copy(buffer, tempBuf, tempLen);

            return Encoding.GetEncoding("utf-8").GetString(tempBuf);
        }

        /**
         * 格式化整数的分数,为以万，亿为单位
         */
        public static String FormatIntegerScore(UInt64 score)
        {
            // The three 亿 branches all divide by 10^8 and the three 万 branches by 10^4, so the
            // thresholds that matter are 10^8 and 10^4. {0:g} prints the quotient without trailing
            // zeros: 250000000 gives "2.5亿" and 123456 gives "12.3456万".
            if (score >= 10000000000L)
            {
                double d = score/ 100000000.0;
                return string.Format("{0:g}亿", d);
            }
            else if (score >= 1000000000L)
            {
                double d = score / 100000000.0;
                return string.Format("{0:g}亿", d);
            }
            else if (score >= 100000000L)
            {
                double d = score / 100000000.0;
                return string.Format("{0:g}亿", d);
            }
            else if (score >= 1000000)
            {
                double d = score / 10000.0;
                return string.Format("{0:g}万", d);
            }
            else if (score >= 100000)
            {
                double d = score / 10000.0;
                return string.Format("{0:g}万", d);
            }
            else if (score >= 10000)
            {
                double d = score / 10000.0;
                return string.Format("{0:g}万", d);
            }
            else
            {
                // Scores below 10000 come back as plain digits, e.g. 9999 gives "9999".
                return string.Empty+score;
            }

        }

    }

}
