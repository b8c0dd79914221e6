/*
 * Reads programming state for CLIQ entities. Two helpers test flag bits in a status byte, and two
 * others decide from the CLIQ identity and programming mode whether a cylinder side or an
 * electronic key counts as programmed.
 */
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.Cylinders;

namespace OnlineSOUtils.Utils
{
    public static class EntityLockingsSOUtils
    {
        public static byte DefaultKeyGroupLocking = 0x10;
        /// <summary>
        /// IsBitSet uses these constants as shift counts, not masks, so IsProgrammed tests 0x02 and
        /// IsExported tests 0x04; flags 0x03 reads as programmed but not exported.
        /// </summary>
        private const int KProgrammedBit = 0x01;
        private const int KExportedBit = 0x02;

        public static bool IsProgrammed(byte flags)
        {
            return IsBitSet(flags, KProgrammedBit);
        }

        public static bool IsExported(byte flags)
        {
            return IsBitSet(flags, KExportedBit);
        }

        public static bool IsCylinderSideProgrammed(CylinderSideSO side)
        {
            bool bIsProgrammed = false;

            // Only CLIQCompact sides can count as programmed, and any other side type returns
            // false. A positive group, a positive ID, or programming mode Yes is each enough on
            // its own.
            if (side.SideType == CylinderSideTypeSO.CLIQCompact)
            {
                if (side.CLIQIdentity.Group > 0)
                    return true;

                if (side.CLIQIdentity.ID > 0)
                    return true;

                if (side.CLIQProgrammingInformation.ProgrammingMode == CLIQProgrammingModeSO.ProgrammingMode_Yes) 
                    return true;
            }

            return bIsProgrammed;
        }

        public static bool IsElectronicKeyProgrammed(ElectronicKeySO electronicKey)
        {
            if (electronicKey.CLIQIdentity.Group > 0)
                return true;

            if (electronicKey.CLIQIdentity.ID > 0)
                return true;

            if (electronicKey.CLIQProgrammingInformation.ProgrammingMode == CLIQProgrammingModeSO.ProgrammingMode_Yes)
                return true;

            return false;
        }

        private static bool IsBitSet(byte b, int pos)
        {
            return (b & (1 << pos)) != 0;
        }
    }
}
