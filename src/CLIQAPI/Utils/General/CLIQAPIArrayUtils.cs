using System;
using CLIQAPI.Exceptions.Others;

namespace CLIQAPI.Utils.General
{
    /// <summary>
    /// General byte-array helpers. Arrays passed by ref may be replaced by resized copies.
    /// </summary>
    public static class CLIQAPIArrayUtils
    {
        /// <summary>
        /// Adds new data to array, the length of the array increases
        /// </summary>
        /// <param name="destArray">Array to which data has to be added</param>
        /// <param name="newData">Data that has to be added</param>
        public static void AddDataToArray(ref byte[] destArray, byte[] newData)
        {
            CLIQAPIArrayUtils.AddDataToArray(ref destArray, newData, newData.Length);
        }

        /// <summary>
        /// Adds new data to array, the length of the array increases
        /// </summary>
        /// <param name="destArray">Array to which data has to be added</param>
        /// <param name="newData">Data that has to be added</param>
        /// <param name="bytesToAdd">Number of data bytes to add</param>
        public static void AddDataToArray(ref byte[] destArray, byte[] newData, int bytesToAdd)
        {
            // Array.Resize allocates a new array, so other references still point at the old one.
            // newData must hold at least bytesToAdd bytes.
            Array.Resize(ref destArray, destArray.Length + bytesToAdd);
            Array.Copy(newData, 0, destArray, destArray.Length - bytesToAdd, bytesToAdd);
        }

        /// <summary>
        /// Copies one byte array into another array at precise position of the destinated array
        /// </summary>
        /// <param name="sourceArray">Data that has to be copied</param>
        /// <param name="destArray">Destinated array</param>
        /// <param name="destIndex">Position in dest array to which new data has to be added</param>
        /// <param name="bytesToCopy">Number of data bytes to copy</param>
        public static void CopyArrayIntoArray(byte[] sourceArray, int sourceIndex, ref byte[] destArray, int destIndex, int bytesToCopy)
        {
            // destArray is passed by ref but is never replaced; the copy is made into the existing
            // array. Array.Copy throws if either range is out of bounds.
            Array.Copy(sourceArray, sourceIndex, destArray, destIndex, bytesToCopy);
        }

        /// <summary>
        /// Resizes array
        /// </summary>
        /// <param name="array">Array to reside</param>
        /// <param name="newSize">New size of array</param>
        public static void ResizeArray(ref byte[] array, int newSize)
        {
            Array.Resize(ref array, newSize);
        }

        /// <summary>
        /// Checks array for expected lengths
        /// </summary>
        /// <param name="array">Array to be checked</param>
        /// <param name="allowedSizes">Array of possible lengths</param>
        public static void CheckArrayLength(byte[] array, params int[] allowedSizes)
        {
            // A null array is reported as out of range, not as a null argument.
            if (array == null)
            {
                throw new CLIQAPIValueOutOfRangeException("ArrayLength", null);
            }

            int actualLength = array.Length;
            foreach (int size in allowedSizes)
            {
                if (size == actualLength)
                {
                    return;
                }
            }
            // With no allowed sizes given, every array is rejected.
            throw new CLIQAPIValueOutOfRangeException("ArrayLength", array.Length);
        }

        public static byte[] Slice(byte[] source, int startIndex, int count)
        {
            byte[] rByteArray = new byte[count];
            CLIQAPIArrayUtils.CopyArrayIntoArray(source, startIndex, ref rByteArray, 0, count);

            return rByteArray;
        }

        public static void ReverseArray(ref byte[] array)
        {
            for (int i = 0, j = array.Length - 1; i < j; i++, j--)
            {
                byte valTemp = array[i];
                array[i] = array[j];
                array[j] = valTemp;
            }
        }

        /// <summary>
        /// Compares if two given byte arrays are the same
        /// </summary>
        /// <param name="array1">Firstly given array</param>
        /// <param name="array2">Secondly given array</param>
        /// <returns>True if both arrays are the same, False if not</returns>
        public static bool CompareArrays(byte[] array1, byte[] array2)
        {
            // Two nulls count as equal, and null never equals an empty array.
            if ((array1 == null) && (array2 == null))
            {
                return true;
            }
            if ((array1 == null) && (array2 != null))
            {
                return false;
            }
            if ((array1 != null) && (array2 == null))
            {
                return false;
            }

            int array1Length = array1.Length;
            int array2Length = array2.Length;
            if (array1Length != array2Length)
            {
                return false;
            }

            // This loop stops at the first difference, so its time depends on the matching prefix.
            for (int i = 0; i < array1Length; i++)
            {
                if (array1[i] != array2[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Makes a simple XOR logical operation for two given byte arrays
        /// </summary>
        /// <param name="destArray">Destinated array to which the result is stored</param>
        /// <param name="sourceArray">Secondarily given array source</param>
        public static void XORArrays(ref byte[] destArray, byte[] sourceArray)
        {
            // The length of destArray drives the loop, so sourceArray must be at least as long.
            // Extra bytes in sourceArray are ignored.
            int arrayLength = destArray.Length;
            for (int i = 0; i < arrayLength; i++)
            {
                destArray[i] ^= sourceArray[i];
                
            }
        }
    }
}
