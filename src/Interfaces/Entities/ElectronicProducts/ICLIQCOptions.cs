/*
 * Extends ICLIQOptions with typed accessors for audit, buzzer, LED, DST, sequence-lock and syslog
 * settings.
 */
namespace Interfaces.Entities.ElectronicProducts
{
    public interface ICLIQCOptions : ICLIQOptions
    {
        int AuditRepeatTime { get; set; }
        bool RecordingInAuditTrailActivated { get; set; }
        bool BuzzerActivated { get; set; }
        bool LEDOperationActivated { get; set; }
        bool AutomaticDSTAdjustment { get; set; }
        bool LockSaunaSchedule { get; set; }
        bool CloseEventRecordingInAuditTrail { get; set; }
        bool LogicalGroupsActivated { get; set; }
        bool SequenceLock { get; set; }
        bool SequenceLockKeyGroup { get; set; }
        byte SequenceLockTimeOut { get; set; }
        /// <summary>
        /// The array reference has no setter, but its elements stay writable through it.
        /// SetSysLogLevel and GetSysLogLevel address a level by a byte value.
        /// </summary>
        bool[] SysLogLevels { get; }
        int SysLogTime { get; set; }

        void SetSysLogLevel(byte level, bool enabled);

        bool GetSysLogLevel(byte level);
    }

}
