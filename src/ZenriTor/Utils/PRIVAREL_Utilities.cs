using ZenriTor.Types;
using System;

namespace ZenriTor.Utils
{
    public static class PRIVAREL_Utilities
    {
        public static int DecodeIntegerInMachineOrder(byte[] data)
        {
            return BitConverter.ToInt32(data, 0);
        }

        public static int DecodeInteger(byte[] data)
        {
            return data[0] << 24 | data[1] << 16 | data[2] << 8 | data[3];
        }

        public static byte[] EncodeInteger(int num)
        {
            return new byte[]
            {
                Convert.ToByte((num & 0xFF000000L) >> 24),
                Convert.ToByte((num & 0x00FF0000) >> 16),
                Convert.ToByte((num & 0x0000FF00) >> 8),
                Convert.ToByte(num & 0x000000FF)
            };
        }


        public static void AddDataToArray(ref byte[] destArray, byte[] newData, int bytesToAdd)
        {
            int oldLength = destArray.Length;
            Array.Resize(ref destArray, destArray.Length + bytesToAdd);
            Array.Copy(newData, 0, destArray, oldLength, bytesToAdd);
        }

        public static int CopyArrayIntoArray(byte[] sourceArray, int sourceIndex, ref byte[] destArray, int destIndex, int bytesToCopy)
        {
            Array.Copy(sourceArray, sourceIndex, destArray, destIndex, bytesToCopy);
            return sourceIndex + bytesToCopy;
        }

        public static byte[] ConcatenateTwoArrays(byte[] bytes1, byte[] bytes2)
        {
            var result = new byte[bytes1.Length + bytes2.Length];
            Buffer.BlockCopy(bytes1, 0, result, 0, bytes1.Length);
            Buffer.BlockCopy(bytes2, 0, result, bytes1.Length, bytes2.Length);
            return result;
        }

        public static bool CheckStringCRC(byte[] bytes, int crc, PRIVAREL_StringCRC crcType)
        {
            int iCRC = 0;
            try
            {
                switch (crcType)
                {
                    case PRIVAREL_StringCRC.scrcModule:
                        for (int i = 1; i <= bytes.Length; i++)
                            iCRC += bytes[i - 1] % int.MaxValue;
                        return iCRC == crc;
                    case PRIVAREL_StringCRC.scrcMAC:
                        return true;

                    default:
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static PRIVAREL_SectionType SectionIDToSectionType(int sectionId)
        {
            switch(sectionId)
            {
                case 1:
                    return PRIVAREL_SectionType.Downloaders;
                case 2:
                    return PRIVAREL_SectionType.Bootloaders;
                case 3:
                    return PRIVAREL_SectionType.Customers;
                case 4:
                    return PRIVAREL_SectionType.Firmwares;
                case 5:
                    return PRIVAREL_SectionType.ElectronicProducts;
                case 6:
                    return PRIVAREL_SectionType.Systems;
                case 7:
                    return PRIVAREL_SectionType.SystemCounters;
                case 8:
                    return PRIVAREL_SectionType.RemotePDs;
                case 9:
                    return PRIVAREL_SectionType.MechanicalPositions;
                case 10:
                    return PRIVAREL_SectionType.LocalPDs;
                case 11:
                    return PRIVAREL_SectionType.ListRecordVersion;
                case 12:
                    return PRIVAREL_SectionType.KeyGroups;
                case 13:
                    return PRIVAREL_SectionType.ElectronicKeys;
                case 14:
                    return PRIVAREL_SectionType.Cylinders;
                case 15:
                    return PRIVAREL_SectionType.KeyAccesses;
                case 16:
                    return PRIVAREL_SectionType.CKeys;
                case 17:
                    return PRIVAREL_SectionType.SetupData;
                case 18:
                    return PRIVAREL_SectionType.Installations;
                case 19:
                    return PRIVAREL_SectionType.DownloadersBySystem;
                case 20:
                    return PRIVAREL_SectionType.BootloadersBySystem;
                case 21:
                    return PRIVAREL_SectionType.FirmwaresBySystem;
                case 22:
                    return PRIVAREL_SectionType.ElectronicProductsBySystem;
                case 23:
                    return PRIVAREL_SectionType.UsersBySystem;
                case 24:
                    return PRIVAREL_SectionType.Reseller;
                case 25:
                    return PRIVAREL_SectionType.CLIQSecureSystemInfo;
                case 26:
                    return PRIVAREL_SectionType.SystemIDCard;
                default:
                    return PRIVAREL_SectionType.Unknown;
            }

        }
    }
}
