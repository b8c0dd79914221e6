/*
 * Serializable data contract for changing one customer field, identified by IDField, within an
 * installation. It carries both the previous and the new value as strings, a RecordVersion number,
 * a country code and an access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customers
{
    [DataContract]
    public class SetCustomerFieldServerMessage
    {
        /// <summary>
        /// Strings start empty, not null, and the ints start at zero. RecordVersion is not assigned
        /// here, so it also stays at its default of 0.
        /// </summary>
        public SetCustomerFieldServerMessage()
        {
            AccessToken = "";
            IDInstallation = 0;
            IDCustomer = 0;
            IDField = 0;
            OldValue = "";
            NewValue = "";
            CountryCode = "";
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDCustomer { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }

        [DataMember]
        public int IDField { get; set; }

        [DataMember]
        public string OldValue { get; set; }

        [DataMember]
        public string NewValue { get; set; }

        [DataMember]
        public string CountryCode { get; set; }
    }
}
