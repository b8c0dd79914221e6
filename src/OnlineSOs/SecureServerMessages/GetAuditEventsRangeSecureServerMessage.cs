/*
 * Asks for audit events between RangeFrom and RangeTo, narrowed by a filter object, with a token
 * key, a flag for whether that key must be authenticated, and the inherited AccessToken.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.AuditEvents;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class GetAuditEventsRangeSecureServerMessage : SecureServerMessageWithSessionInfo
    {

        /// <summary>
        /// No parameterless constructor is declared, and this one stores both range bounds as given
        /// without comparing them.
        /// </summary>
        public GetAuditEventsRangeSecureServerMessage(TokenKeySO tokenKey, AuditEventsFilterInformationSO filterInformation, int rangeFrom, int rangeTo,bool requireTokenKeyAuthentication)
        {
            this.TokenKey = tokenKey;
            this.FilterInformation = filterInformation;
            this.RangeFrom = rangeFrom;
            this.RangeTo = rangeTo;
            this.RequireTokenKeyAuthentication = requireTokenKeyAuthentication;
        }

        
        [DataMember]
        public TokenKeySO TokenKey  { get;set;}

        [DataMember]
        public AuditEventsFilterInformationSO FilterInformation { get; set; }

        [DataMember]
        public int RangeFrom { get; set; }

        [DataMember]
        public int RangeTo { get; set; }

        [DataMember]
        public bool RequireTokenKeyAuthentication { get; set; }
    }
}
