/*
 * Holds IDUser and IDInstallation as public int fields, together with a Language string that
 * starts null.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
    [DataContract]
    public class UserIDAndInstallationAndLanguageMessage
    {
        [DataMember] public int IDUser;

        [DataMember] public int IDInstallation;

        [DataMember] public string Language;
    }
}
