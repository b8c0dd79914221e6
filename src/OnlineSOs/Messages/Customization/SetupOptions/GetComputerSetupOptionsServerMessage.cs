/*
 * Serializable data contract that requests setup options for one computer. The computer is named
 * by a string IDComputer, not an int.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.SetupOptions
{
    [DataContract]
    public class GetComputerSetupOptionsServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string IDComputer { get; set; }
    }
}
