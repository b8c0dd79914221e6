/*
 * Pairs an installation ID with its name.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.Installations
{
    [DataContract]
    public class InstallationNameInformationSO
    {
        public InstallationNameInformationSO()
        {
            // Starts with ID 0 and an empty name rather than null.
            ID = 0;
            Name = "";
        }

        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string Name { get; set; }
    }
}
