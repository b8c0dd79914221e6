using ZenriTor.Utils;
using System;
using System.Collections.Generic;

namespace ZenriTor.Entities
{
    /// <summary>
    /// Per-section trick flags, with up to 128 ordered flag codes and one argument buffer for each.
    /// </summary>
    public class PRIVAREL_TrickInfo
    {
        public PRIVAREL_TrickInfo()
        {
            FlagParameters = new List<byte[]>();
            // 128 slots is the most FlagOrder can hold; a TricksUsed above 128 makes the fill
            // fail.
            FlagOrder = new Byte[128];
        }

        /// <summary>
        /// File mode flags
        /// </summary>
        public int TrickFlags1 { get; set; }
        /// <summary>
        /// File mode flags
        /// </summary>
        public int TrickFlags2 { get; set; }
        /// <summary>
        /// File mode flags
        /// </summary>
        public int TrickFlags3 { get; set; }
        /// <summary>
        /// File mode flags
        /// </summary>
        public int TrickFlags4 { get; set; }
        /// <summary>
        /// Number of trick arguments
        /// </summary>
        public byte TricksUsed { get; set; }
        /// <summary>
        /// Array of flags in the exact order used
        /// </summary>
        public byte[] FlagOrder { get; set; }
        /// <summary>
        /// List of flag arguments in the exact order used
        /// </summary>
        public List<byte[]> FlagParameters { get; set; }

        /// <summary>
        /// Clear the TrickInformation
        /// </summary>
        public void ClearTrickInformation()
        {
            TrickFlags1 = 0;
            TrickFlags2 = 0;
            TrickFlags3 = 0;
            TrickFlags4 = 0;
            // Zeroes the buffer in place rather than replacing it. TricksUsed is left as it is.
            for (int i = 1; i <= FlagOrder.Length; i++)
                FlagOrder[i - 1] = 0;
            FlagParameters.Clear();
        }

        /// <summary>
        /// Fill the Trick information in the structure from a binary buffer
        /// </summary>
        /// <param name="trickInfo">Buffer that contains the information</param>
        /// <returns>True if successful, False if not</returns>
        public bool FillTrickInformation(byte[] trickInfo)
        {
            // Fixed layout: four flag ints at offsets 0, 4, 8 and 12, a count byte at 16, then
            // that many order bytes, then one length-prefixed argument for each trick.
            try
            {
                // This method does not clear first, so calling it twice appends the arguments
                // again to FlagParameters.
                Byte[] buff = new Byte[4];
                PRIVAREL_Utilities.CopyArrayIntoArray(trickInfo, 0, ref buff, 0, 4);
                TrickFlags1 = PRIVAREL_Utilities.DecodeInteger(buff);
                buff = new Byte[4];
                PRIVAREL_Utilities.CopyArrayIntoArray(trickInfo, 4, ref buff, 0, 4);
                TrickFlags2 = PRIVAREL_Utilities.DecodeInteger(buff);
                buff = new Byte[4];
                PRIVAREL_Utilities.CopyArrayIntoArray(trickInfo, 8, ref buff, 0, 4);
                TrickFlags3 = PRIVAREL_Utilities.DecodeInteger(buff);
                buff = new Byte[4];
                PRIVAREL_Utilities.CopyArrayIntoArray(trickInfo, 12, ref buff, 0, 4);
                TrickFlags4 = PRIVAREL_Utilities.DecodeInteger(buff);
                TricksUsed = trickInfo[16];
                // With TricksUsed = 3, the order bytes are at 17..19 and the first argument length
                // is at offset 20.
                for (var i = 1; i <= TricksUsed; i++)
                    FlagOrder[i - 1] = trickInfo[17 + i - 1];

                int nextPos = 17 + TricksUsed;
                int auxLength;
                for (var i = 1; i <= TricksUsed; i++)
                {
                    buff = new Byte[4];
                    PRIVAREL_Utilities.CopyArrayIntoArray(trickInfo, nextPos, ref buff, 0, 4);
                    auxLength = PRIVAREL_Utilities.DecodeInteger(buff);
                    nextPos += 4;
                    // A negative or overlong argument length returns false, with earlier arguments
                    // already added.
                    if (auxLength < 0 || auxLength > trickInfo.Length - nextPos)
                        return false;
                    buff = new Byte[auxLength];
                    PRIVAREL_Utilities.CopyArrayIntoArray(trickInfo, nextPos, ref buff, 0, auxLength);
                    FlagParameters.Add(buff);
                    nextPos += auxLength;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the position of the flag inside the order list
        /// </summary>
        /// <param name="trickInfo">Trick information where check</param>
        /// <param name="trickCode">Trick Code of the trick</param>
        /// <returns>If successful returns the position on order list. -1 if not found</returns>
        public static int GetTrickFlagOrder(PRIVAREL_TrickInfo trickInfo, Byte trickCode)
        {
            // Only the first TricksUsed entries are searched, so zero slots past the count never
            // match code 0.
            for (int i = 0; i < trickInfo.TricksUsed; i++)
            {
                if (trickInfo.FlagOrder[i] == trickCode)
                    return i;
            }
            return -1;
        }
    }
}
