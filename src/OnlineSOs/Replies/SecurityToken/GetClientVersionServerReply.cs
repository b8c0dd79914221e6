/*
 * Returns the client version that the configuration requires, together with its associated
 * messages. Both members are created in the constructor, so neither is null on a freshly built
 * reply.
 */
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.SecurityToken
{
    public class GetClientVersionServerReply
    {
        /// <summary>
        /// Both objects are created here so callers can set their fields without a null check.
        /// </summary>
        public GetClientVersionServerReply()
        {
            ConfigurationRequiredClientVersionMessage = new ConfigurationRequiredClientVersionMessagesSO();
            ConfigurationRequiredClientVersion = new ConfigurationRequiredClientVersionSO();
        }

        [DataMember]
        public ConfigurationRequiredClientVersionMessagesSO ConfigurationRequiredClientVersionMessage { get; set; }
        [DataMember]
        public ConfigurationRequiredClientVersionSO ConfigurationRequiredClientVersion { get; set; }
    }
}
