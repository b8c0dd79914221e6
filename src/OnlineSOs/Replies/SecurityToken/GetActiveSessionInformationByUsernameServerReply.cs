/*
 * Describes the active session for a username: session count and type, start time, and both tokens
 * with their expiry times. Every member starts at an empty-looking default.
 */
using OnlineSOs.Sessions;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.SecurityToken
{
    [DataContract]
    public class GetActiveSessionInformationByUsernameServerReply
    {
        /// <summary>
        /// Defaults form an empty answer. The count is zero, the strings are empty, the type is
        /// Normal, and each time is DateTime.MinValue. A reader can test against MinValue to see
        /// whether a time was ever filled in.
        /// </summary>
        public GetActiveSessionInformationByUsernameServerReply()
        {
            SessionCount = 0;
            Username = "";
            SessionType = SessionTypeSO.Normal;
            SessionStart = DateTime.MinValue;
            AccessToken = "";
            AccessTokenExpiration = DateTime.MinValue;
            RefreshToken = "";
            RefreshTokenExpiration = DateTime.MinValue;
        }

        [DataMember]
        public int SessionCount { get; set; }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public SessionTypeSO SessionType { get; set; }
        [DataMember]
        public DateTime SessionStart { get; set; }
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public DateTime AccessTokenExpiration { get; set; }
        [DataMember]
        public string RefreshToken { get; set; }
        [DataMember]
        public DateTime RefreshTokenExpiration { get; set; }
    }
}
