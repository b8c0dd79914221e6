/*
 * Search request data: four independent bool switches, one for each item kind (keys, cylinders,
 * CKeys, remote PDs), plus a Filter string and an AccessToken.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class SearchMarkingsServerMessage
    {
        /// <summary>
        /// The empty constructor sets nothing, so all four switches start false and both strings
        /// start null.
        /// </summary>
        public SearchMarkingsServerMessage()
        {
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public bool CheckKeys { get; set; }

        [DataMember]
        public bool CheckCylinders { get; set; }

        [DataMember]
        public bool CheckCKeys { get; set; }

        [DataMember]
        public bool CheckRemotePDs { get; set; }

        [DataMember]
        public string Filter { get; set; }
    }
}
