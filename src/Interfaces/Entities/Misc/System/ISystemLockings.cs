/*
 * Four system lock booleans with the same names as the system group in IEntityLockings, with
 * Clone, CopyTo and OnChanged.
 */
using System.ComponentModel;

namespace Interfaces.Entities.Misc.System
{
    public interface ISystemLockings
    {
        // System.
        bool Calculated { set; get; }
        bool Programmed { set; get; }
        bool Exported { set; get; }
        bool Manually { set; get; }

        ISystemLockings Clone();
        void CopyTo(ISystemLockings target);

        event PropertyChangedEventHandler OnChanged;
    }
}
