namespace OnlineSOs.Entities
{
    using System.Runtime.Serialization;
    using Enumerations.Installation;

    /// <summary>
    /// Class that represents one version
    /// </summary>
    [DataContract]
    public class VersionSO
    {
        /// <summary>
        /// Version number
        /// </summary>
        [DataMember]
        public string Number;

        /// <summary>
        /// Program Type to distinguish Media or WA
        /// </summary>
        [DataMember]
        public InstallationSOType ProgramType;

        /// <summary>
        /// Number files for this version
        /// </summary>
        [DataMember]
        public int NumberOfFiles;

        /// <summary>
        /// if this version is the last version for a certain producttype
        /// </summary>
        [DataMember]
        public bool Active;

        /// <summary>
        /// UCF file of the version
        /// </summary>
        [DataMember]
        public byte[] UCFFile;

        /// <summary>
        /// Constructor. Creates default instance of the class. Used mainly for serialization.
        /// </summary>
        public VersionSO()
        {
            // A new instance sends an empty UCF file instead of null. The DataContractSerializer
            // skips this constructor on deserialization, so received copies can still hold null.
            UCFFile = new byte[] { };
        }
    }
}
