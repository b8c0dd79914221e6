/*
 * Extends ICLIQOptions with typed accessors for battery thresholds, the shutdown timeout and a set
 * of feature switches.
 */
namespace Interfaces.Entities.ElectronicProducts
{
    public interface ICLIQAAOptions : ICLIQOptions
    {
        byte LowBatterySettings { get; set; }
        byte CriticalBatterySettings { get; set; }
        int ShutdownTimeOut { get; set; }
        bool ElectricalClosing { get; set; }
        bool AuditTrailUsePermitted { get; set; }
        bool CircularAuditTrail { get; set; }
        bool DWipeIDActivated { get; set; }
        bool SysLogActivated { get; set; }
        /// <summary>
        /// LOALExtensionsActivated is the only member here without a setter.
        /// </summary>
        bool LOALExtensionsActivated { get; }
        bool NATIndexActivated { get; set; }
        bool LogicalGroupActivated { get; set; }
        bool LockLoadsBigCapsTo2_7Volts { get; set; }
        bool WriteFlashWritings { get; set; }
        bool HandleExpirationRights { get; set; }
    }
}
