using System.Runtime.Serialization;

namespace OnlineSOs
{
    /// <summary>
    /// What a system ID card holds: the card ID and the card version.
    /// </summary>
    [DataContract]
    public class SystemIdCardInfo
    {
        public SystemIdCardInfo(string cardId, int cardVersion)
        {
            CardId = cardId;
            CardVersion = cardVersion;
        }

        [DataMember]
        public string CardId { get; private set; }

        [DataMember]
        public int CardVersion { get; private set; }
    }
}
