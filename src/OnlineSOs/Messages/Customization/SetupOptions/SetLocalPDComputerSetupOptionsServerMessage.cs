/*
 * Serializable data contract that sets the local PD options for one computer, named by a string
 * IDComputer. It sends Port and Speed as plain ints and does not range-check them here.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.SetupOptions
{
    [DataContract]
    public class SetLocalPDComputerSetupOptionsServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string IDComputer { get; set; }

        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public int Speed { get; set; }
    }
}
