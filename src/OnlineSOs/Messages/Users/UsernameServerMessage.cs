/*
 * Holds an AccessToken and a Username as public string fields.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
    [DataContract]
    public class UsernameServerMessage
    {
        [DataMember] public string AccessToken;

        [DataMember] public string Username;
    }
}
