using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.General;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// Describes a customer of an installation, with contact data and address.
    /// </summary>
    [DataContract]
    public class CustomerSO
    {
        /// <summary>
        /// The address is created so it is not null.
        /// </summary>
        public CustomerSO()
        {
            Address = new AddressSO();
        }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string CustomerID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string MobilePhone { get; set; }

        [DataMember]
        public string PrefixPhone { get; set; }

        [DataMember]
        public int DCS_ID { get; set; }

        [DataMember]
        public bool PrivateEndUser { get; set; }

        [DataMember]
        public AddressSO Address { get; set; }

        [DataMember]
        public bool StopProcessing { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }
    }
}
