using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Systems
{
    /// <summary>
    /// The data of the multicommand reply that makes a new batch of ID card PIN codes: whether
    /// their report was sent, and to which email.
    /// </summary>
    [DataContract]
    public class GenerateNewPINCodeBatchServerReply
    {
        [DataMember]
        public bool IDCardPINCodesReportGeneratedAndSent { get; set; }
        [DataMember]
        public string CustomerEmail { get; set; }
    }
}
