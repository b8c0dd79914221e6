/*
 * Returns the outcome of starting paper keys: tokens, the username, the authentication result and
 * the authenticated mode.
 */
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.Replies;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.SecurityToken
{
    public class StartPaperKeysServerReply
    {
        /// <summary>
        /// This constructor sets nothing, so the strings stay null and both enums keep their
        /// defaults. GetAccessTokenServerReply, by contrast, starts its strings empty.
        /// </summary>
        public StartPaperKeysServerReply()
        {

        }

        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public string RefreshToken { get; set; }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public UserAuthenticationServerResult AuthenticationResult { get; set; }
        [DataMember]
        public UserAuthenticatedModeSO UserAuthenticatedMode { get; set; }
    }
}
