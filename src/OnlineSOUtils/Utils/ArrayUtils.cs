/*
 * Byte-array helpers: element-by-element equality and a two-byte little-endian write and read of a
 * ushort at a given offset.
 */
namespace OnlineSOUtils.Utils
{
    using System;

    public static class ArrayUtils
    {
        public static bool CompareArrays(byte[] array1, byte[] array2)
        {
            // Two nulls count as equal and exactly one null as unequal, so the length check below
            // never sees a null array.
            if ((array1 == null) && (array2 == null))
            {
                return true;
            }
            else if ((array1 == null) && (array2 != null))
            {
                return false;
            }
            else if ((array1 != null) && (array2 == null))
            {
                return false;
            }

            int lengthArray1 = array1.Length;
            int lengthArray2 = array2.Length;

            if (lengthArray1 != lengthArray2)
            {
                return false;
            }

            for (int i = 0; i < lengthArray1; ++i)
            {
                if (array1[i] != array2[i])
                {
                    return false;
                }
            }

            return true;
        }

        public static void WriteLittleEndian(ushort value, int startingIndex, byte[] targetArray)
        {
            // The low byte goes first: 0x1234 written at index 5 puts 0x34 at 5 and 0x12 at 6, so
            // both startingIndex and startingIndex + 1 must lie inside targetArray.
            byte lsb = (byte)(value & 0xFF);
            byte msb = (byte)(value >> 8);

            targetArray[startingIndex]     = lsb;
            targetArray[startingIndex + 1] = msb;
        }

        public static ushort ReadLittleEndian(int startingIndex, byte[] sourceArray)
        {
            // BitConverter reads in the machine's byte order, which on little-endian hardware
            // matches the layout WriteLittleEndian produces.
            return BitConverter.ToUInt16(sourceArray, startingIndex);
        }
    }
}
