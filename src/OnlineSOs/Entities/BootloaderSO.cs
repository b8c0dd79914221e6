/*
 * Serializable description of a bootloader binary within an installation. It holds naming and file
 * data, separate Deleted, Active and Assigned flags, a record version, a Guid, the binary size and
 * a company code. It also holds nested creation and version details, and the constructor makes
 * sure those two are never null on a new object.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.Bootloaders;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Entities
{
    [DataContract]
    public class BootloaderSO
    {
        /// <summary>
        /// The nested creation and version objects exist from the start, so callers can set their
        /// members without checking for null.
        /// </summary>
        public BootloaderSO()
        {
            CreationInformation = new ElectronicProductCreationInformationSO();
            Version = new ElectronicProductVersionSO();
        }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public BootloaderSOType BootloaderType { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Filename { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public bool Deleted { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public bool Assigned { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }

        /// <summary>
        /// Unlike the other members this is a public field, not a property; it is still serialized,
        /// and it stays Guid.Empty unless set.
        /// </summary>
        [DataMember]
        public System.Guid Guid;

        [DataMember]
        public ElectronicProductCreationInformationSO CreationInformation { get; set; }

        [DataMember]
        public ElectronicProductVersionSO Version { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }

        /// <summary>
        /// Size of the binary; nothing in this class checks it against the file named by Filename.
        /// </summary>
        [DataMember]
        public int BinarySize { get; set; }
    }
}
