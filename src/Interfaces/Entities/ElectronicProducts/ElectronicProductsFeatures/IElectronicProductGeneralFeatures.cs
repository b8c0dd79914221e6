/*
 * Declares general product feature settings in general, time-window, audit-trail and online-open
 * groups, each a settable property, with Clone, CopyTo and an OnChanged event of
 * PropertyChangedEventHandler type.
 */
using System.ComponentModel;

namespace Interfaces.Entities.ElectronicProducts.ElectronicProductsFeatures
{
    public interface IElectronicProductGeneralFeatures
    {
        // General.
        bool HandleLogicalGroups { set; get; }
        bool WriteToFlashAfterBigCapLoading { set; get; }
        /// <summary>
        /// A nested object reference rather than a flag, so Clone and CopyTo implementations decide
        /// whether it is shared or duplicated.
        /// </summary>
        ICLIQSysLog CLIQSysLog { set; get; }
        bool SupportCLIQGO { set; get; }
        int ComponentAssembled { set; get; }

        // Time Windows.
        short ShutdownTimeOut { set; get; }

        // Audit Trail
        bool AuditTrailUsePermited { set; get; }
        bool NATIndexActivated { set; get; }
        int AuditRepeatTime { set; get; }
        bool RecordingInAuditTrailActivated { set; get; }
        bool BuzzerActivated { set; get; }
        bool LEDOperationActivated { set; get; }
        bool AutomaticDSTAdjustment { set; get; }
        bool CloseEventRecordingInAuditTrail { set; get; }

        // RequireOnlineOpen.
        bool RequireOnlineOpen { set; get; }
        bool OnlineOpenOverrideCredentials { set; get; }

        // Methods.
        IElectronicProductGeneralFeatures Clone();
        void CopyTo(IElectronicProductGeneralFeatures target);

        event PropertyChangedEventHandler OnChanged;
    }
}
