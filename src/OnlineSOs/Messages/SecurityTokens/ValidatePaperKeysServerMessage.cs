/*
 * Request contract with a program type, an AACompanyCodeSO, an access token and the paper keys as
 * one string.
 */
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.Installation;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SecurityTokens
{
    [DataContract]
    public class ValidatePaperKeysServerMessage
    {
        [DataMember]
        public InstallationSOType ProgramType { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }

        [DataMember]
        public string AccessToken { get; set; }

        /// <summary>
        /// All paper keys travel in this single string; splitting them is left to whoever reads the
        /// message.
        /// </summary>
        [DataMember]
        public string PaperKeys { get; set; }

        public ValidatePaperKeysServerMessage() { }
    }
}
