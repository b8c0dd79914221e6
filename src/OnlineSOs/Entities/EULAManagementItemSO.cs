using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// The privacy policy document a user is asked to read.
    /// </summary>
    [DataContract]
    public class EULAManagementItemSO
    {
        [DataMember]
        public byte[] PrivacyPolicy { get; set; }
    }
}
