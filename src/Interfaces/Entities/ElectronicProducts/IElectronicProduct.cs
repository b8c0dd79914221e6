/*
 * Describes an electronic product. It holds its identity, ASIC and product types, name, number and
 * version, board info and list sizes, and state flags. It links to an installation, a downloader,
 * a bootloader and a firmware, and carries four feature groups. It raises OnChanged and supports
 * Clone and CopyTo into an existing target.
 */
using System;
using Interfaces.Entities.ElectronicProducts.ElectronicProductsFeatures;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.ElectronicProducts;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using System.ComponentModel;

namespace Interfaces.Entities.ElectronicProducts
{
    public interface IElectronicProduct
    {
        #region Events

        event PropertyChangedEventHandler OnChanged;

        #endregion

        #region Properties

        /// <summary>
        /// These four write-only int setters pair with the read-only Installation, Downloader,
        /// Bootloader and Firmware properties below. Callers set each link by number but read it
        /// back only as an object.
        /// </summary>
        int Ref_IDInstallation { set; }
        int Ref_IDDownloader { set; }
        int Ref_IDBootloader { set; }
        int Ref_IDFirmware { set; }
        IInstallation Installation { get; }
        int ID { get; set; }
        /// <summary>
        /// ASICType and ElectronicProductType use enumerations from the OnlineSOs namespaces rather
        /// than from the Types namespaces.
        /// </summary>
        ASICTypeSO ASICType { get; set; }
        ElectronicProductTypeSO ElectronicProductType { get; set; }
        string Name { get; set; }
        /// <summary>
        /// Number and Version are plain ints. The bootloader and downloader interfaces use an
        /// IElectronicProductVersion object for their Version.
        /// </summary>
        int Number { get; set; }
        int Version { get; set; }
        IElectronicProductBoardInfo BoardInfo { get; set; }
        /// <summary>
        /// CLIQListSizes is settable as a whole object, and ICLIQListSizes can also convert its
        /// nine sizes to and from an int array.
        /// </summary>
        ICLIQListSizes CLIQListSizes { get; set; }
        string Notes { get; set; }
        /// <summary>
        /// Deleted, Active and Assigned are independent bools, and the interface enforces no
        /// combination among them.
        /// </summary>
        bool Deleted { get; set; }
        bool Active { get; set; }
        bool Assigned { get; set; }
        Guid Guid { get; set; }
        IDownloader Downloader { get; }
        IBootloader Bootloader { get; }
        IFirmware Firmware { get; }
        IElectronicProductCreationInformation CreationInformation { get; set; }

        /// <summary>
        /// The features are split into four settable objects: remote PD, general, key and cylinder.
        /// Each can be replaced independently of the others.
        /// </summary>
        IElectronicProductRemotePDFeatures ElectronicProductRemotePDFeatures { get; set; }
        IElectronicProductGeneralFeatures ElectronicProductGeneralFeatures { get; set; }
        IElectronicProductKeyFeatures ElectronicProductKeyFeatures { get; set; }
        IElectronicProductCylFeatures ElectronicProductCylFeatures { get; set; }
        /// <summary>
        /// RecordVersion is a plain settable int on this interface, not taken from
        /// IRecordVersionable.
        /// </summary>
        int RecordVersion { get; set; }

        #endregion

        #region Methods

        IElectronicProduct Clone();
        /// <summary>
        /// CopyTo writes into an IElectronicProduct that already exists, whereas Clone returns a
        /// new instance.
        /// </summary>
        void CopyTo(IElectronicProduct target);

        #endregion
    }

}
