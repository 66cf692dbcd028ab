/*
 * Byte buffer of the socket code: a growable byte list with a read/write position. Push appends at
 * the end, Put writes at the position (growing the buffer), Pop reads at the position.
 */
using System.Collections.Generic;

namespace System.ByteBuffer
{
    /// <summary>
    /// Position starts at 0 and is shared by the Put and Pop methods; Push, Get and Put(index)
    /// leave it where it is.
    /// </summary>
    public class ByteBuffer
    {
        private List<byte> bytes;

        public ByteBuffer()
        {
            bytes = new List<byte>();
        }

        public ByteBuffer(byte[] data)
        {
            // The list starts as a copy of data with Position 0, ready to pop from its first byte.
            bytes = new List<byte>(data);
        }

        public int Length { get { return bytes.Count; } }

        public int Position { get; set; }

        public void Initialize()
        {
            bytes.Clear();
            Position = 0;
        }

        public void PushByteArray(byte[] data)
        {
            bytes.AddRange(data);
        }

        public void PutByte(byte b)
        {
            // Past the end the gap is filled with zeros first: with 2 bytes and Position 5, three
            // zeros go in at 2 to 4, b lands at 5, Length becomes 6 and Position 6.
            if (Position < bytes.Count) bytes[Position] = b;
            else
            {
                while (bytes.Count < Position) bytes.Add(0);
                bytes.Add(b);
            }
            Position++;
        }

        public void PutByteArray(byte[] data)
        {
            foreach (byte b in data) PutByte(b);
        }

        public byte PopByte()
        {
            // Reading at or past Length throws from the list indexer.
            return bytes[Position++];
        }

        public byte[] PopByteArray(int count)
        {
            // GetRange throws if fewer than count bytes remain after Position.
            byte[] data = bytes.GetRange(Position, count).ToArray();
            Position += count;
            return data;
        }

        // 读出位置之后的全部字节
        public byte[] PopByteArray()
        {
            return PopByteArray(bytes.Count - Position);
        }

        public byte Get(long index)
        {
            return bytes[(int)index];
        }

        public void Put(long index, byte b)
        {
            bytes[(int)index] = b;
        }

        public byte[] ToByteArray()
        {
            return bytes.ToArray();
        }
    }
}
