/*
 * Declares lock flags for an entity: hand-out history, system-level and object-level booleans, and
 * get-only Locked and byte Flags, plus queries by EntityLockingsType and an equality check against
 * another instance.
 */
using System.ComponentModel;

using Types.Entities.Misc;

namespace Interfaces.Entities.Misc
{
    public interface IEntityLockings
    {
        // Historicals
        bool CurrentlyHandOut { set; get; }
        bool HistoricalHandOut { set; get; }

        // System.
        bool Calculated { set; get; }
        bool Programmed { set; get; }
        bool Exported { set; get; }
        bool Manually { set; get; }

        // Objects.
        bool ManuallyIgnored { set; get; }

        bool Locked { get; }
        /// <summary>
        /// A byte, so it holds at most eight bits.
        /// </summary>
        byte Flags { get; }

        IEntityLockings Clone();
        void CopyTo(IEntityLockings target);

        event PropertyChangedEventHandler OnChanged;

        bool IsFlagLockedBySystemAndObject(EntityLockingsType type);

        bool HasFlagsLockedByObject();

        bool AreLockingsEqual(IEntityLockings lockings);
    }
}
