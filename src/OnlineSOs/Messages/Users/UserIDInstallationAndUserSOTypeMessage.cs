/*
 * Holds an IDInstallation and a UserSOType value, both public fields that default to zero.
 */
using OnlineSOs.Enumerations.Users;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
    [DataContract]
    public class UserIDInstallationAndUserSOTypeMessage
    {
        [DataMember] public int IDInstallation;

        [DataMember] public UserSOType UserSOType;
    }
}
