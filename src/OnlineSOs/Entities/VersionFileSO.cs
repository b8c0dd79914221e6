namespace OnlineSOs.Entities
{
    using System.Runtime.Serialization;
    using Enumerations.Installation;

    /// <summary>
    /// Class that represents one version File
    /// </summary>
    [DataContract]
    public class VersionFileSO
    {
        /// <summary>
        /// VersionNumber linking to the corresponding version
        /// </summary>
        [DataMember]
        public string Ref_VersionNumber;

        /// <summary>
        /// File ID
        /// </summary>
        [DataMember]
        public int FileID;

        /// <summary>
        /// Filename
        /// </summary>
        [DataMember]
        public string Filename;

        /// <summary>
        /// Filepath
        /// </summary>
        [DataMember]
        public string Filepath;

        /// <summary>
        /// File Data as bytes array
        /// </summary>
        [DataMember]
        public byte[] FileBinaryData;

        /// <summary>
        /// Program Type to distinguish Media or WA
        /// </summary>
        [DataMember]
        public InstallationSOType ProgramType;

        /// <summary>
        /// Constructor. Creates default instance of the class. Used mainly for serialization.
        /// </summary>
        public VersionFileSO()
        {
            // A new instance serializes an empty array rather than null. The
            // DataContractSerializer does not run this constructor when reading, so a received
            // instance can still carry null here.
            FileBinaryData = new byte[] { };
        }
    }
}
