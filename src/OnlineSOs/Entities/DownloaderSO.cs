using System;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.Downloaders;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// Describes one downloader binary stored on the server.
    /// </summary>
    [DataContract]
    public class DownloaderSO
    {
        /// <summary>
        /// Creation information and version are always created, so callers can fill them in
        /// without null checks.
        /// </summary>
        public DownloaderSO()
        {
            CreationInformation = new ElectronicProductCreationInformationSO();
            Version = new ElectronicProductVersionSO();
        }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public DownloaderSOType DownloaderType { get; set; }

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

        [DataMember]
        public Guid Guid { get; set; }

        [DataMember]
        public ElectronicProductCreationInformationSO CreationInformation { get; set; }

        [DataMember]
        public ElectronicProductVersionSO Version { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }

        /// <summary>
        /// Size of the downloader binary.
        /// </summary>
        [DataMember]
        public int BinarySize { get; set; }
    }
}
