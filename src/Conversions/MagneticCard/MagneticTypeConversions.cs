using System;
using Types.MagneticCard;
using static Strings.StringHelper.StringGroups;
using Interfaces.ClassFactory;

namespace Conversions.MagneticCard
{
    /// <summary>
    /// Provides static methods to convert MagneticTypes between integers strings and actual objects.
    /// </summary>
    public static class MagneticTypeConversions
    {
        /// <summary>
        /// Converts a type to string.
        /// </summary>
        /// <param name="type">The magnetic card reader type.</param>
        /// <returns>System.String.</returns>
        public static string TypeToString(MagneticCardReaderType type)
        {
            // The leading number in each text equals TypeToInt for that type, and StringToInt
            // reads it back. For example, "2 - ..." parses to 2, which IntToMagneticCardType turns
            // into MSREYD647.
            switch (type)
            {
                // EvisionTS390ZT is shown with the Generic text, not with its own model name.
                case MagneticCardReaderType.EvisionTS390ZT: return "1 - " + StringGroup_MagneticCardReaderSetup.Generic;
                case MagneticCardReaderType.MSREYD647: return "2 - " + StringGroup_MagneticCardReaderSetup.MSREYD647;
                // Unknown and unlisted types give an empty string, which StringToInt cannot parse.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Converts the magnetic card reader type to int.
        /// </summary>
        /// <param name="type">The magnetic card reader type.</param>
        /// <returns>System.Int32.</returns>
        public static int TypeToInt(MagneticCardReaderType type)
        {
            // Zero stands for any type without a number, and IntToMagneticCardType turns it back
            // into Unknown.
            switch (type)
            {
                case MagneticCardReaderType.EvisionTS390ZT: return 1;
                case MagneticCardReaderType.MSREYD647: return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts an integer to a magnetic card reader type string.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>System.String.</returns>
        public static string IntToString(int id)
        {
            // Must give exactly the same text as TypeToString for the matching type, so that a
            // selection made from either one parses to the same id.
            switch (id)
            {
                case 1: return "1 - " + StringGroup_MagneticCardReaderSetup.Generic;
                case 2: return "2 - " + StringGroup_MagneticCardReaderSetup.MSREYD647;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Converts an integer to a magnetic card reader type.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>The magnetic card reader type.</returns>
        public static MagneticCardReaderType IntToMagneticCardType(int id)
        {
            // Any id other than 1 or 2, including 0 and negative ids, gives Unknown.
            switch (id)
            {
                case 1: return MagneticCardReaderType.EvisionTS390ZT;
                case 2: return MagneticCardReaderType.MSREYD647;
                default:
                    return MagneticCardReaderType.Unknown;
            }
        }

        /// <summary>
        /// Converts the magnetic card reader type string to int.
        /// </summary>
        /// <param name="type">The magnetic card reader type int.</param>
        /// <returns>System.Int32.</returns>
        public static int StringToInt(string type)
        {
            // Takes the text before the first space as the id, so "1 - Generic" gives 1. A null
            // string throws NullReferenceException, and an empty or non-numeric first part throws
            // FormatException.
            return int.Parse(type.Split(' ')[0]);
        }
    }
}
