/*
 * Holds IDUser and IDInstallation, together with the UserRights as a raw byte array that starts
 * null.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
    [DataContract]
    public class UserIDAndInstallationAndRightsMessage
    {
        [DataMember] public int IDUser;

        [DataMember] public int IDInstallation;

        [DataMember] public byte[] UserRights;
    }
}
