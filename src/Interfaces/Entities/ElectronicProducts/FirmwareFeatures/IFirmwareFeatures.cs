/*
 * Declares the feature flags attached to a firmware record, including a RemotePDOptionsType value,
 * with Clone, CopyTo and an OnChanged event; IFirmware holds one through its Features property.
 */
using System.ComponentModel;

using Types.ElectronicProducts.Firmwares;

namespace Interfaces.Entities.ElectronicProducts.FirmwareFeatures
{
    public interface IFirmwareFeatures
    {
        bool SupportRemotePDAlternativeFCodes { get; set; }
        bool Unreleased { set; get; }
        bool SupportCLIQGO { set; get; }
        bool ForCLIQConnectKeys { set; get; }
        RemotePDOptionsType RemotePDOptions { set; get; }

        // Methods.
        IFirmwareFeatures Clone();
        void CopyTo(IFirmwareFeatures target);

        event PropertyChangedEventHandler OnChanged;
    }
}
