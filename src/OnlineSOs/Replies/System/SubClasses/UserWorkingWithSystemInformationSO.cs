/*
 * Identifies a user who is working with a system: user id, username, person name, and the
 * installation id and name. The constructor creates the person name so it is not null on a new
 * instance.
 */
using System.Runtime.Serialization;

using OnlineSOs.Entities.SubEntities;

namespace OnlineSOs.Replies.System.SubClasses
{
    [DataContract]
    public class UserWorkingWithSystemInformationSO
    {
        [DataMember]
        public int IDUser { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public PersonNameSO PersonName { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public string InstallationName { get; set; }

        /// <summary>
        /// Only PersonName is created here; the strings stay null and both ids stay zero until set.
        /// </summary>
        public UserWorkingWithSystemInformationSO()
        {
            PersonName = new PersonNameSO();
        }
    }
}
