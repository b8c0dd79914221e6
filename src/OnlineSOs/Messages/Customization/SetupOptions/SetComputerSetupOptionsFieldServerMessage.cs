/*
 * Serializable data contract that sets one field of a computer's setup options. The computer is
 * named by a string IDComputer. It sends only the new string value, with no old value or record
 * version.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.SetupOptions
{
    [DataContract]
    public class SetComputerSetupOptionsFieldServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string IDComputer { get; set; }

        [DataMember]
        public int IDField { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
