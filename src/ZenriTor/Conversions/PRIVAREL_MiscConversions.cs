/*
 * Translates raw stored values into the library's enum and date types and back: OLE Automation
 * doubles to and from DateTime, and single bytes to software model, sub-model and compression
 * enums. Each method is a stateless static lookup, so the methods can be called in any order.
 */
using System;
using ZenriTor.Types;

namespace ZenriTor.Conversions
{
    public static class PRIVAREL_MiscConversions
    {
        public static PRIVAREL_FileType StringToFileType(string filetype)
        {
            return PRIVAREL_FileType.ftUnknown;
        }

        /// <summary>
        /// The whole part of d counts days from the OLE Automation epoch and the fraction is the
        /// time of day, so 1.5 is noon on the day after the epoch; values outside the range
        /// FromOADate accepts throw ArgumentException.
        /// </summary>
        public static DateTime DoubleToDateTime(double d)
        {
            return DateTime.FromOADate(d);
        }

        /// <summary>
        /// Inverse of DoubleToDateTime using the same day-and-fraction encoding; DateTime.Kind is
        /// not stored, so a round trip drops whether the time was local or UTC.
        /// </summary>
        public static double DateTimeToDouble(DateTime date)
        {
            return date.ToOADate();
        }

        public static PRIVAREL_SoftwareModel ByteToSoftwareModel(byte softwareModel)
        {
            // Codes start at 1, so byte 0 and any value above 10 fall to ssmUnknwon rather than
            // ssmNone; for example 0 gives ssmUnknwon while 1 gives ssmNone.
            switch (softwareModel)
            {
                case 1:
                    return PRIVAREL_SoftwareModel.ssmNone;
                case 2:
                    return PRIVAREL_SoftwareModel.ssmCliqFactory;
                case 3:
                    return PRIVAREL_SoftwareModel.ssmCliqPlanner;
                case 4:
                    return PRIVAREL_SoftwareModel.ssmSuperLock;
                case 5:
                    return PRIVAREL_SoftwareModel.ssmPlannerElite;
                case 6:
                    return PRIVAREL_SoftwareModel.ssmKB;
                case 7:
                    return PRIVAREL_SoftwareModel.ssmCSW;
                case 8:
                    return PRIVAREL_SoftwareModel.ssmDPlus;
                case 9:
                    return PRIVAREL_SoftwareModel.ssmCLIQPlannerZENMETORClient;
                case 10:
                    return PRIVAREL_SoftwareModel.ssmCLIQPlannerZENMETORCentral;
                default:
                    return PRIVAREL_SoftwareModel.ssmUnknwon;
            }
        }

        public static PRIVAREL_SoftwareSubModel ByteToSoftwareSubModel(byte softwareSubModel)
        {
            // Same scheme as the model lookup: 1 to 6 are known codes, and 0 or 7 to 255 give
            // sssmUnknwon.
            switch (softwareSubModel)
            {
                case 1:
                    return PRIVAREL_SoftwareSubModel.sssmNone;
                case 2:
                    return PRIVAREL_SoftwareSubModel.sssmSM;
                case 3:
                    return PRIVAREL_SoftwareSubModel.sssm50;
                case 4:
                    return PRIVAREL_SoftwareSubModel.sssm200;
                case 5:
                    return PRIVAREL_SoftwareSubModel.sssmPlus;
                case 6:
                    return PRIVAREL_SoftwareSubModel.sssmPlusDemo;
                default:
                    return PRIVAREL_SoftwareSubModel.sssmUnknwon;
            }
        }

        public static PRIVAREL_CompressionType ByteToCompressionType(byte b)
        {
            // Only 1 to 3 are recognised; 0 and every higher byte return sctUnknown, so callers
            // can detect an unsupported compression byte without an exception.
            switch (b)
            {
                case 1:
                    return PRIVAREL_CompressionType.sctZip;
                case 2:
                    return PRIVAREL_CompressionType.sctGoodLZH;
                case 3:
                    return PRIVAREL_CompressionType.sctFastLZH;
                default:
                    return PRIVAREL_CompressionType.sctUnknown;
            }
        }
    }
}
