/*
 * Holds an IDUser and IDInstallation pair as public int fields.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
    [DataContract]
    public class UserIDAndInstallationIDServerMessage
    {
        [DataMember] public int IDUser;

        [DataMember] public int IDInstallation;
    }
}
