/*
 * Request data with source and target reseller IDs, a TransferSystemsTypeSO, the AccessToken and
 * TokenKeySO, and two lists of systems.
 */
using OnlineSOs.Enumerations.Others;
using OnlineSOs.Misc.TokenKey;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    /// <summary>
    /// Moves systems from one reseller to another, listing them by ID and by CYMENEX.
    /// </summary>
    [DataContract]
    public class TransferSystemsToResellerMessage
    {
        /// <summary>
        /// Both lists begin empty rather than null so a caller can Add to them straight away;
        /// TokenKey and AccessToken stay null.
        /// </summary>
        public TransferSystemsToResellerMessage()
        {
            this.SystemsID = new List<int>();
            this.SystemsCYMENEX = new List<string>();
        }

        [DataMember]
        public int FromReseller;

        [DataMember]
        public int ToReseller;

        [DataMember]
        public List<int> SystemsID { get; set; }

        /// <summary>
        /// SystemsID and SystemsCYMENEX are independent lists, and nothing here links their lengths
        /// or order.
        /// </summary>
        [DataMember]
        public List<string> SystemsCYMENEX { get; set; }

        /// <summary>
        /// FromReseller, ToReseller and TransferType are public fields rather than properties, yet
        /// they serialize in the same way because they carry [DataMember].
        /// </summary>
        [DataMember]
        public TransferSystemsTypeSO TransferType;

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }
    }
}
