using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    /// <summary>
    /// Checks whether a system with the given CYMENEX exists.
    /// </summary>
    [DataContract]
    public class ExistsSystemCYMENEXServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }
    }
}
