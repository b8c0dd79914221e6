namespace OnlineSOs.Entities
{
    using System;
    using System.Runtime.Serialization;
    using Enumerations.Installation;

    /// <summary>
    /// Store General Information about an Installation
    /// </summary>
    [DataContract]
    public class InstallationSO
    {
        /// <summary>
        /// Unique ID
        /// </summary>
        [DataMember]
        public int ID;

        /// <summary>
        /// Installation name
        /// </summary>
        [DataMember]
        public string Name;

        /// <summary>
        /// Notes about this installation
        /// </summary>
        [DataMember]
        public string Notes;

        /// <summary>
        /// Installation Type
        /// </summary>
        [DataMember]
        public InstallationSOType InstallationType;

        /// <summary>
        /// Company Code. 
        /// This is the AAoffice company code but different from the company code used at start of CYMENEX codes.
        /// This is the company code pre-programmed on AAoffice smart chips.
        /// </summary>
        [DataMember]
        public byte AACompanyCode;

        /// <summary>
        /// If True, is a "Master Iteration", i.e. the main installation
        /// </summary>
        [DataMember]
        public bool IsMaster;

        /// <summary>
        /// To link to the Reseller this installation belongs to
        /// </summary>
        [DataMember]
        public int IDReseller;

        /// <summary>
        /// If False, refuse transfers
        /// </summary>
        [DataMember]
        public bool Active;

        /// <summary>
        /// To link to all the users, share all the operator keygroups
        /// </summary>
        [DataMember]
        public int RKeyHWGroup;

        /// <summary>
        /// Entire database record version stamp
        /// </summary>
        [DataMember]
        public int RecordVersion;

        /// <summary>
        /// Global, unique, 128-bit id used for synchronization between client and server
        /// </summary>
        [DataMember]
        public Guid Guid;
    }
}
