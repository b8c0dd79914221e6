using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerReplies
{
    /// <summary>
    /// Reply to an id card lookup. It carries the CYMENEX string, or an error code when the lookup
    /// failed.
    /// </summary>
    [DataContract]
    public class CYMENEXByIDCardSecureServerReply
    {
        public CYMENEXByIDCardSecureServerReply()
        {
            // Starts as an empty string rather than null, so an unfilled reply can be read without
            // a null check.
            CYMENEX = "";
            ErrorCode = 0;
        }

        /// <summary>
        /// Both values are stored as given, so CYMENEX can be null if the caller passes null.
        /// </summary>
        public CYMENEXByIDCardSecureServerReply(string cymenex, int errorCode)
        {
            CYMENEX = cymenex;
            ErrorCode = errorCode;
        }

        [DataMember]
        public string CYMENEX { get; set; }

        [DataMember]
        public int ErrorCode { get; set; }
    }
}
