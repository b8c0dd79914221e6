/*
 * Packs the four boolean locking properties of an ISystemLockings into an integer bit field and
 * unpacks them again, using bits 1, 2, 4 and 8.
 */
using DataModel.Misc.System;
using Interfaces.Entities.Misc.System;

namespace TransceiverUtils.Converters.Systems
{
    public static class SystemLockingsConverter
    {
        /// <summary>
        /// Converts the system locking into a flag integer
        /// </summary>
        public static int LockingsToFlags(ISystemLockings systemLockings)
        {
            // The bits are distinct powers of two, so adding acts as a bitwise OR: Programmed and
            // Manually give 2 + 8 = 10.
            int flags = 0;
            if (systemLockings.Calculated)
                flags += 1;
            if (systemLockings.Programmed)
                flags += 2;
            if (systemLockings.Exported)
                flags += 4;
            if (systemLockings.Manually)
                flags += 8;
            return flags;
        }

        /// <summary>
        /// Converts a bytes into his class equivalent
        /// </summary>
        public static ISystemLockings FlagsToLockings(int lockingFlags)
        {
            // A new SystemLockings is created on each call.
            ISystemLockings systemLockings = new SystemLockings();
            // An input of 10 sets Programmed and Manually; bits from 0x10 upward are ignored.
            systemLockings.Calculated = (lockingFlags & 0X01) != 0;
            systemLockings.Programmed = (lockingFlags & 0X02) != 0;
            systemLockings.Exported = (lockingFlags & 0X04) != 0;
            systemLockings.Manually = (lockingFlags & 0X08) != 0;
            return systemLockings;
        }
    }
}
