/*
 * Buffers length-prefixed messages: connectByte appends incoming bytes, canRead checks whether the
 * buffer holds one whole message, and readMsg cuts that message off the front.
 */
using System;

namespace wing.core.ixvator.helper
{
    public class ByteHelper
    {
        public ByteHelper()
        {
        }

        public static byte[] connectByte(byte[] a, byte[] b)
        {
            byte[] c = new byte[a.Length + b.Length];
            Array.Copy(a, 0, c, 0, a.Length);
            Array.Copy(b, 0, c, a.Length, b.Length);
            return c;
        }

        public static bool canRead(byte[] a)
        {
            if (a.Length < 2) { return false; }
            // The first two bytes, read in machine byte order, give the whole message length
            // including those two bytes, because readMsg copies msgLen bytes starting at offset 0.
            UInt16 msgLen = BitConverter.ToUInt16(a, 0);
            if (a.Length >= msgLen)
            {
                return true;
            }
            return false;
        }

        public static byte[] readMsg(ref byte[] a)
        {
            // Expects canRead to have returned true; a shorter buffer makes Array.Copy throw.
            UInt16 msgLen = BitConverter.ToUInt16(a, 0);

            byte[] d = new byte[msgLen];
            Array.Copy(a, 0, d, 0, msgLen);

            // The remainder becomes the caller's buffer through ref. For example, a 10-byte buffer
            // with length 6 returns bytes 0 to 5 and keeps the other 4.
            byte[] c = new byte[a.Length - msgLen];
            Array.Copy(a, msgLen, c, 0, c.Length);
            a = c;
            return d;
        }

    }
}
