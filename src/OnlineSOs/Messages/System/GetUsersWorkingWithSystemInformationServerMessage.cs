using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    /// <summary>
    /// Asks which users are working with a system, identified by its IDs and by CYMENEX.
    /// </summary>
    [DataContract]
    public class GetUsersWorkingWithSystemInformationServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }
    }
}
