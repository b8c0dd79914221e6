/*
 * Describes a bootloader binary: identity, type, name, file, notes, state flags, size, record
 * version, creation information and version. It raises OnChanged and supports Clone and CopyTo.
 */
using System;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.ElectronicProducts;
using Types.Entities.ElectronicProducts;
using System.ComponentModel;

namespace Interfaces.Entities.ElectronicProducts
{
    public interface IBootloader
    {
        #region Events

        event PropertyChangedEventHandler OnChanged;

        #endregion

        #region Properties

        /// <summary>
        /// The int is write-only and Installation is read-only, so the installation reference is
        /// set by number but read back only as an IInstallation.
        /// </summary>
        int Ref_IDInstallation { set; }
        IInstallation Installation { get; }
        int ID { get; set; }
        BootloaderType BootloaderType { get; set; }
        string Name { get; set; }
        string Filename { get; set; }
        string Notes { get; set; }
        /// <summary>
        /// Deleted, Active and Assigned are independent bools, and the interface enforces no
        /// combination among them.
        /// </summary>
        bool Deleted { get; set; }
        bool Active { get; set; }
        bool Assigned { get; set; }
        int RecordVersion { get; set; }
        int BinarySize { get; set; }
        /// <summary>
        /// Guid is settable, separate from the int ID, so an instance carries two identifiers.
        /// </summary>
        Guid Guid { get; set; }
        IElectronicProductCreationInformation CreationInformation { get; set; }
        IElectronicProductVersion Version { get; set; }

        #endregion

        #region Methods

        IBootloader Clone();
        void CopyTo(IBootloader target);

        #endregion

    }

}
