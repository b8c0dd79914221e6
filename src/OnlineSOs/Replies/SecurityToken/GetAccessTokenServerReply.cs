/*
 * Returns the result of a login: an access token, a refresh token, the username and an
 * authentication result. Two constructors cover the empty and filled cases.
 */
using OnlineSOs.Enumerations.UserAuthentication;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.SecurityToken
{
    public class GetAccessTokenServerReply
    {
        /// <summary>
        /// The strings start as empty rather than null, and UserAuthenticationResult stays at its
        /// enum default.
        /// </summary>
        public GetAccessTokenServerReply()
        {
            AccessToken = "";
            RefreshToken = "";
            Username = "";
        }

        /// <summary>
        /// Stores each argument as given with no checks, so a null token or username passes
        /// straight through.
        /// </summary>
        public GetAccessTokenServerReply(string accessToken, string refreshToken, string username, UserAuthenticationServerResult userAuthenticationResult)
        {
            AccessToken = accessToken;
            RefreshToken = refreshToken;
            Username = username;
            UserAuthenticationResult = userAuthenticationResult;
        }

        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public string RefreshToken { get; set; }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public UserAuthenticationServerResult UserAuthenticationResult { get; set; }
    }
}
