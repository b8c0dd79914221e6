/*
 * Holds the syslog switch, a combined SysLogLevel int and per-level flags in SysLogLevels, and a
 * SysLogTime, and raises OnChanged.
 */
using System.ComponentModel;

namespace Interfaces.Entities.ElectronicProducts
{
    public interface ICLIQSysLog
    {
        bool HandleSysLog { get; set; }
        int SysLogLevel { get; set; }
        bool[] SysLogLevels { get; }
        int SysLogTime { get; set; }

        void SetSysLogLevel(byte level, bool enabled);
        bool GetSysLogLevel(byte level);
        /// <summary>
        /// CalculateSysLogLevel takes exactly four bools, and GetNumSysLogLevelsEnabled returns a
        /// count as an int. CalculateSysLogLevels takes no arguments.
        /// </summary>
        void CalculateSysLogLevel(bool level1, bool level2, bool level3, bool level4);
        int GetNumSysLogLevelsEnabled();
        void CalculateSysLogLevels();
        event PropertyChangedEventHandler OnChanged;
    }
}
