/*
 * Declares key feature settings: clock and schedule flags, a count of time windows, battery timing
 * values as shorts, audit and memory options, and a nullable pairing mode, with Clone and an
 * OnChanged event.
 */
using System.ComponentModel;

using OnlineSOs.Enumerations.ElectronicProducts;

namespace Interfaces.Entities.ElectronicProducts.ElectronicProductsFeatures
{
    public interface IElectronicProductKeyFeatures
    {
        // General.
        bool Quartz { set; get; }
        bool ScheduleOverMidNight { set; get; }
        int QtyTimeWindows { set; get; }
        bool HandleExpirationRights { set; get; }

        // Battery drivers.
        short KeyHardTry { set; get; }
        short GoodIndicationDelay { set; get; }
        short BadIndicationDelay { set; get; }
        short BatteryNoLoadIsDriven { set; get; }
        short BatteryDrivingLoad { set; get; }

        // Audit Trail.
        bool CircularNormalAuditTrail { set; get; }

        //Do not use, it has been replaced by BV feature VerboseNatAudits
        bool VerboseNAT { set; get; }

        byte ExternalMemory { set; get; }

        bool ForCLIQConnectKeys { set; get; }

        bool KeyTimeResetAtEveryPOR { set; get; }

        /// <summary>
        /// Nullable, so null is a state separate from every PairingMode value; reading Value while
        /// it is null throws InvalidOperationException.
        /// </summary>
        PairingMode? PairingMode { set; get; }

        IElectronicProductKeyFeatures Clone();

        event PropertyChangedEventHandler OnChanged;
    }
}
