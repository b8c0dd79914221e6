/*
 * Packs the seven boolean locking properties of an IEntityLockings into an integer bit field and
 * unpacks them again. Each property has its own power-of-two bit, from 1 for Calculated up to 64
 * for HistoricalHandOut.
 */
using DataModel.Misc;
using Interfaces.Entities.Misc;

namespace TransceiverUtils.Converters.General
{
    public static class EntityLockingsConverter
    {
        /// <summary>
        /// Converts the entity locking into a flag integer
        /// </summary>
        public static int LockingsToFlags(IEntityLockings entityLockings)
        {
            // Each bit is a distinct power of two, so adding them gives the same result as a
            // bitwise OR. For example, Calculated and Exported give 1 + 4 = 5.
            int flags = 0;
            if (entityLockings.Calculated)
                flags += 1;
            if (entityLockings.Programmed)
                flags += 2;
            if (entityLockings.Exported)
                flags += 4;
            if (entityLockings.Manually)
                flags += 8;
            if (entityLockings.ManuallyIgnored)
                flags += 16;
            if (entityLockings.CurrentlyHandOut)
                flags += 32;
            if (entityLockings.HistoricalHandOut)
                flags += 64;
            return flags;
        }

        /// <summary>
        /// Converts a bytes into his class equivalent
        /// </summary>
        public static IEntityLockings FlagsToLockings(int lockingFlags)
        {
            // A new EntityLockings is created on each call, so the result shares no state with the
            // caller.
            IEntityLockings entityLockings = new EntityLockings();
            // Each flag is tested with a mask; an input of 5 sets Calculated and Exported and
            // leaves the rest false.
            entityLockings.Calculated = (lockingFlags & 0X01) != 0;
            entityLockings.Programmed = (lockingFlags & 0X02) != 0;
            entityLockings.Exported = (lockingFlags & 0X04) != 0;
            entityLockings.Manually = (lockingFlags & 0X08) != 0;
            entityLockings.ManuallyIgnored = (lockingFlags & 0X10) != 0;
            entityLockings.CurrentlyHandOut = (lockingFlags & 0X20) != 0;
            // Bits above 0x40 are ignored, so 128 gives all properties false.
            entityLockings.HistoricalHandOut = (lockingFlags & 0X40) != 0;
            return entityLockings;
        }
    }
}
