/*
 * Returns a new access token after a refresh. The parameterless constructor starts it as an empty
 * string, and the other constructor stores whatever string it is given.
 */
namespace OnlineSOs.Replies.SecurityToken
{
    public class RefreshAccessTokenServerReply
    {
        public RefreshAccessTokenServerReply()
        {
            AccessToken = "";
        }

        public RefreshAccessTokenServerReply(string accessToken)
        {
            AccessToken = accessToken;
        }

        [global::System.Runtime.Serialization.DataMember]
        public string AccessToken { get; set; }
    }
}
