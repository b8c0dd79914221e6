using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Diagnostics
{
    [DataContract]
    public class GetSIQFileContentServerReply
    {
        /// <summary>
        /// CYMENEX and SecretData are left null. DataContractSerializer writes the byte array as base64
        /// text.
        /// </summary>
        public GetSIQFileContentServerReply()
        {
        }
        
        /// <summary>
        /// Llave Maestra del Sistema.
        /// </summary>
        [DataMember] public string CYMENEX { get; set; }

        /// <summary>
        /// Parte secreta del archivo SIQ en Base64
        /// </summary>
        [DataMember] public byte[] SecretData { get; set; }
    }
}
