// Stand-in for HiSocket's block buffer: a fixed-size buffer whose unread bytes start at the head; Index is how many there are.
using System;
using System.IO;

namespace HiSocket.Tcp
{
    public interface IBlockBuffer<T>
    {
        int Index { get; }
        T[] TryRedaFromHeadNoChange(int length);
        T[] ReadFromHead(int length);
    }

    public class BlockBuffer<T> : IBlockBuffer<T>
    {
        private readonly T[] buffer;
        public int Index { get; private set; }

        public BlockBuffer(int size)
        {
            buffer = new T[size];
        }

        public void WriteAtEnd(T[] data, int length)
        {
            if (length > buffer.Length - Index)
                throw new Exception("Buffer is full: " + (Index + length) + " > " + buffer.Length);
            Array.Copy(data, 0, buffer, Index, length);
            Index += length;
        }

        public T[] TryRedaFromHeadNoChange(int length)
        {
            if (length < 0 || length > Index)
                throw new ArgumentOutOfRangeException(nameof(length), "Read " + length + " of " + Index);
            var result = new T[length];
            Array.Copy(buffer, 0, result, 0, length);
            return result;
        }

        public T[] ReadFromHead(int length)
        {
            var result = TryRedaFromHeadNoChange(length);
            Array.Copy(buffer, length, buffer, 0, Index - length);
            Index -= length;
            return result;
        }

        /// <summary>Big-endian unsigned 32-bit value of the first four bytes.</summary>
        public static uint Read4Byte(byte[] bytes)
        {
            return (uint)(bytes[0] << 24 | bytes[1] << 16 | bytes[2] << 8 | bytes[3]);
        }

        /// <summary>Big-endian unsigned 16-bit value of the first two bytes.</summary>
        public static ushort Read2Byte(byte[] bytes)
        {
            return (ushort)(bytes[0] << 8 | bytes[1]);
        }

        public static MemoryStream Read2Stream(byte[] bytes, int length)
        {
            return new MemoryStream(bytes, 0, length);
        }
    }
}
