/*
 * Declares the firmware and board details a programming device reports, as settable values with an
 * OnChanged event, Clone and CopyTo.
 */
using System;
using System.ComponentModel;

namespace Interfaces.Entities.ElectronicProducts
{
    /// <summary>
    /// Firmware Information returned by the Programming Device.
    /// </summary>
    public interface IProgrammingDeviceFirmwareInformation
    {
        // General information.
        int FWFCode { set; get; }
        int FWAACode { set; get; }
        int FWFlavCode { set; get; }
        int StandardVersionMajor { set; get; }
        int StandardVersionMinor { set; get; }
        /// <summary>
        /// A DateTime stamp, unlike the int Stamp in IElectronicProductVersion.
        /// </summary>
        DateTime FWVerStamp { set; get; }

        // Board information.
        int BoardNumber { set; get; }
        int BoardVersion { set; get; }
        /// <summary>
        /// Kept alongside the int BoardVersion; nothing here ties the two together, so each is set
        /// on its own.
        /// </summary>
        char BoardVersionChar { set; get; }
        int CVCode { set; get; }
        int CACode { set; get; }
        DateTime BoardDTStamp { set; get; }
        int HWData { set; get; }
        int ElementSerialNumber { set; get; }
        event PropertyChangedEventHandler OnChanged;

        // Methods.
        IProgrammingDeviceFirmwareInformation Clone();
        void CopyTo(IProgrammingDeviceFirmwareInformation target);
    }
}
