namespace OnlineSOs.Entities
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Binary with all the rights from a users in a instalaltion
    /// </summary>
    [DataContract]
    public class UserRightsSO
    {
        /// <summary>
        /// Primary id of the Installation
        /// </summary>
        [DataMember]
        public int IDInstallation;

        /// <summary>
        /// Primary id of the User
        /// </summary>
        [DataMember]
        public int IDUser;

        /// <summary>
        /// User's rights in the installation
        /// </summary>
        [DataMember]
        public byte[] UserRigths;

        /// <summary>
        /// Entire database record version stamp
        /// </summary>
        [DataMember]
        public int RecordVersion;

        /// <summary>
        /// Create default instance of the class. Used mainly for serialization.
        /// </summary>
        public UserRightsSO()
        {
            // Initialize default values for our objects
            UserRigths = new byte[] { };
        }
    }
}
