using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// One row of a PIN/PUK list: the key's identity, name and marking with its PIN and PUK.
    /// </summary>
    [DataContract]
    public class PinPukListItemSO
    {
        public PinPukListItemSO()
        {
        }

        public PinPukListItemSO(int cliqIdentityGroup, int cliqIdentityID, string keyName, string keyMarking, string pin, string puk)
        {
            CLIQIdentityGroup = cliqIdentityGroup;
            CLIQIdentityID = cliqIdentityID;
            KeyName = keyName;
            KeyMarking = keyMarking;
            PIN = pin;
            PUK = puk;
        }

        [DataMember]
        public int CLIQIdentityGroup { get; set; }

        [DataMember]
        public int CLIQIdentityID { get; set; }

        [DataMember]
        public string KeyName { get; set; }

        [DataMember]
        public string KeyMarking { get; set; }

        [DataMember]
        public string PIN { get; set; }

        [DataMember]
        public string PUK { get; set; }
    }
}
