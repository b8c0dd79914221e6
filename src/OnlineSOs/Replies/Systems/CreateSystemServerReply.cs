using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Systems
{
    /// <summary>
    /// The data of the multicommand reply that creates a system: the system, and whether its
    /// ID card PIN codes are used and their report was sent to the customer's email.
    /// </summary>
    [DataContract]
    public class CreateSystemServerReply
    {
        [DataMember]
        public SystemSO System { get; set; }
        [DataMember]
        public bool UseIDCardPINCodes { get; set; }
        [DataMember]
        public bool IDCardPINCodesReportGeneratedAndSent { get; set; }
        [DataMember]
        public string CustomerEmail { get; set; }
    }
}
