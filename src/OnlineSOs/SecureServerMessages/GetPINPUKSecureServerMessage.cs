using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Misc.TokenKey;

#pragma warning disable 1591

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Secure server message to ask for the PIN or PUK value according the given AAKeyID, Group and ID
    /// </summary>
    [DataContract]
    public class GetPINPUKSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public GetPINPUKSecureServerMessage()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tokenKey">Token Key</param>
        /// <param name="aaKeyID">AAKeyID</param>
        /// <param name="group">Group</param>
        /// <param name="id">ID</param>
        /// <param name="fcode">FCode</param>
        public GetPINPUKSecureServerMessage(TokenKeySO tokenKey, int aaKeyID, int group, int id, CLIQFCodeSO fcode)
        {
            // Values are assigned straight from the arguments with no checks, so a zero or
            // negative ID is sent to the server as it is.
            AAKeyID = aaKeyID;
            Group = group;
            ID = id;
            FCode = fcode;
            // The token key is stored by reference, so later changes to the caller's object also
            // change this message.
            TokenKey = tokenKey;
        }

        /// <summary>
        /// The serializer matches each DataMember by its property name, so renaming a property
        /// changes the contract the server expects.
        /// </summary>
        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        /// <summary>
        /// Token AAKeyID
        /// </summary>
        [DataMember]
        public int AAKeyID { get; set; }

        /// <summary>
        /// Token Group
        /// </summary>
        [DataMember]
        public int Group { get; set; }

        /// <summary>
        /// Token ID
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// Token FCode
        /// </summary>
        [DataMember]
        public CLIQFCodeSO FCode { get; set; }
    }
}
