using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.PublishisingRequest;
using Optional;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// A request to publish a system, with its status and, once completed, the factory file.
    /// </summary>
    [DataContract]
    public class PublishingRequestSO
    {
        [DataMember]
        public int PublishingRequestID { get; set; }

        [DataMember]
        public int SystemIDInstallation { get; set; }

        [DataMember]
        public int SystemID { get; set; }

        [DataMember]
        public DateTime RequestDateTime { get; set; }

        [DataMember]
        public PublishingRequestStatusSOType Status { get; set; }

        [DataMember]
        public DateTime ProcessedDateTime { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }

        /// <summary>
        /// None until the request has produced a factory file.
        /// </summary>
        [DataMember]
        public Option<byte[]> FactoryFile { get; set; }
    }
}
