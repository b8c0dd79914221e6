/*
 * Declares a firmware record: identity and file data, ASIC and firmware type, a version, creation
 * information and a nested features object, with Clone, CopyTo and an OnChanged event. The
 * installation link is split into a set-only foreign key and a get-only relationship, so the ID
 * can be written but only the related object read back.
 */
using System.ComponentModel;

using Interfaces.Entities.ElectronicProducts.FirmwareFeatures;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.ElectronicProducts;

using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;

namespace Interfaces.Entities.ElectronicProducts
{
    public interface IFirmware
    {
        // Foreign keys.
        int Ref_IDInstallation { set; }

        // Relationships.
        IInstallation Installation { get; }

        ASICType ASICType { get; set; }
        FirmwareType FirmwareType { get; set; }

        // Identity.
        int ID { get; set; }
        string Name { set; get; }
        string Filename { set; get; }
        string Notes { set; get; }
        bool Deleted { set; get; }
        bool Active { set; get; }
        bool Assigned { set; get; }         // On memory only
        int RecordVersion { set; get; }
        int BinarySize { set; get; }
        System.Guid Guid { set; get; }

        // ElectronicProductCreationInformation
        IElectronicProductCreationInformation CreationInformation { get; set; }
        IElectronicProductVersion Version { get; set; }
        /// <summary>
        /// Settable, so a whole IFirmwareFeatures instance can be swapped; Clone and CopyTo
        /// implementations decide whether it is shared or copied.
        /// </summary>
        IFirmwareFeatures Features { set; get; }


        // Methods.
        IFirmware Clone();
        void CopyTo(IFirmware target);

        // Events
        // Can be triggerred by deleting a Firmware too.
        event PropertyChangedEventHandler OnChanged;
    }
}
