using System;
using System.Linq;
using System.Text;
using CLIQAPI.Exceptions.Others;
using CLIQAPI.Types.General;
using CLIQAPI.Utils.Conversions;
using CLIQAPI.Utils.General;
using CLIQAPIUtils.DateAndTime;

namespace CLIQAPI.Utils.QueryAndResponse
{
    /// <summary>
    /// Builds and reads the data field (DTA) of command frames. Multi-byte values are little-endian,
    /// strings are ASCII, and a date and time is a CLIQ date word, a CLIQ time word and, when
    /// written, a seconds byte. The length checks take the whole frame: a CLIQ frame has 6 bytes
    /// around its data, a remote PD frame 8.
    /// </summary>
    public static class CLIQAPICommandDataUtils
    {
        private const int FrameOverhead = 6;
        private const int RemotePDFrameOverhead = 8;

        public static byte[] GetEmptyData()
        {
            return new byte[0];
        }

        public static void AddByteToData(ref byte[] data, byte value)
        {
            CLIQAPIArrayUtils.AddDataToArray(ref data, new[] { value });
        }

        public static void AddByteArrayToData(ref byte[] data, byte[] values)
        {
            CLIQAPIArrayUtils.AddDataToArray(ref data, values);
        }

        public static void AddWordToData(ref byte[] data, ushort value)
        {
            CLIQAPIArrayUtils.AddDataToArray(ref data, new[] { (byte)value, (byte)(value >> 8) });
        }

        public static void AddShortToData(ref byte[] data, short value)
        {
            AddWordToData(ref data, (ushort)value);
        }

        public static void AddIntegerToData(ref byte[] data, int value)
        {
            CLIQAPIArrayUtils.AddDataToArray(ref data, BitConverter.GetBytes(value).Take(4).ToArray());
        }

        public static void AddStringToData(ref byte[] data, string value)
        {
            CLIQAPIArrayUtils.AddDataToArray(ref data, Encoding.ASCII.GetBytes(value ?? ""));
        }

        public static void AddDateTimeToData(ref byte[] data, DateTime dateTime)
        {
            AddWordToData(ref data, CLIQAPIDateTimeUtils.DateToCLIQDate(dateTime));
            AddWordToData(ref data, CLIQAPIDateTimeUtils.TimeToCLIQTime(dateTime));
            AddByteToData(ref data, (byte)dateTime.Second);
        }

        public static void AddDateTimeToData(ref byte[] data, int year, int month, int day, int hour, int minute, int second)
        {
            AddDateTimeToData(ref data, new DateTime(year, month, day, hour, minute, second));
        }

        /// <summary>
        /// Company byte, CYMENEX text, FCode byte, then group and unit number as words.
        /// </summary>
        public static void AddPublicIdentityToData(ref byte[] data, CLIQAPIPublicIdentity pid)
        {
            AddByteToData(ref data, CLIQAPIConversions.AACompanyCodeToByte(pid.AACompany));
            AddStringToData(ref data, pid.CYMENEX);
            AddByteToData(ref data, CLIQAPIConversions.CLIQAPIFCodeToByte(pid.FCode));
            AddWordToData(ref data, (ushort)pid.Group);
            AddWordToData(ref data, (ushort)pid.UID);
        }

        public static byte GetByteFromData(byte[] data, int index)
        {
            return data[index];
        }

        public static ushort GetWordFromData(byte[] data, int index)
        {
            return (ushort)(data[index] | (data[index + 1] << 8));
        }

        public static short GetShortFromData(byte[] data, int index)
        {
            return (short)GetWordFromData(data, index);
        }

        public static int GetIntegerFromData(byte[] data, int index)
        {
            return BitConverter.ToInt32(new[] { data[index], data[index + 1], data[index + 2], data[index + 3] }, 0);
        }

        public static string GetStringFromData(byte[] data, int index, int length)
        {
            return Encoding.ASCII.GetString(data, index, length);
        }

        /// <summary>
        /// A CLIQ date word followed by a CLIQ time word.
        /// </summary>
        public static DateTime GetDateTimeFromData(byte[] data, int index)
        {
            return CLIQAPIDateTimeUtils.CLIQDateToDate(GetWordFromData(data, index))
                .Add(CLIQAPIDateTimeUtils.CLIQTimeToTime(GetWordFromData(data, index + 2)).TimeOfDay);
        }

        public static ushort GetDownloaderVersionFromData(byte[] data, int index)
        {
            return GetWordFromData(data, index);
        }

        public static ushort GetFirmwareVersionFromData(byte[] data, int index)
        {
            return GetWordFromData(data, index);
        }

        /// <summary>
        /// True when the frame's data is as long as one of the given lengths.
        /// </summary>
        public static bool CheckCommandLength(byte[] data, params int[] lengths)
        {
            return lengths.Contains(data.Length - FrameOverhead);
        }

        public static bool CheckExactCommandLength(byte[] data, int length)
        {
            return data.Length - FrameOverhead == length;
        }

        public static bool CheckExactRemotePDCommandLength(byte[] data, int length)
        {
            return data.Length - RemotePDFrameOverhead == length;
        }

        public static bool CheckRemotePDMinimumLength(byte[] data, int length)
        {
            return data.Length - RemotePDFrameOverhead >= length;
        }

        /// <summary>
        /// True when the response carries as many data bytes as one of the given lengths.
        /// </summary>
        public static bool CheckDataLength(CLIQAPIResponseCommand response, params int[] lengths)
        {
            return lengths.Contains(response.DTA.Length);
        }

        public static bool CheckExactLength(this CLIQAPIResponseCommand response, int length)
        {
            return response.DTA.Length == length;
        }

        /// <summary>
        /// Throws CLIQAPIValueOutOfRangeException when value lies outside min to max.
        /// </summary>
        public static void CheckValue(int value, int min, int max, string valueName)
        {
            if (value < min || value > max)
            {
                throw new CLIQAPIValueOutOfRangeException(valueName, value);
            }
        }
    }
}
