/*
 * Serializable reply wrapping one required client version object. The constructor creates it up
 * front, so readers never meet null unless it is reassigned.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Others
{
    [DataContract]
    public class ClientPreparationVersionServerReply
    {
        public ClientPreparationVersionServerReply()
        {
            ClientPreparationVersion = new CLIQPreparationRequiredClientVersionSO();
        }

        [DataMember] public CLIQPreparationRequiredClientVersionSO ClientPreparationVersion { get; set; }
    }
}
