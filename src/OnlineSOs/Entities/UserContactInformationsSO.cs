using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// Binary with all the contact informations from a users
    /// </summary>
    [DataContract]
    public class UserContactInformationsSO
    {
        /// <summary>
        /// User's contact informations
        /// </summary>
        [DataMember]
        public byte[] UserContactInformations;

        /// <summary>
        /// Create default instance of the class. Used mainly for serialization.
        /// </summary>
        public UserContactInformationsSO()
        {
            // Initialize default values for our objects
            UserContactInformations = new byte[] { };
        }
    }
}
