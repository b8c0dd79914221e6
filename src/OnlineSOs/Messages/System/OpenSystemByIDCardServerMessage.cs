/*
 * Request data holding an IDCard string with its int CardVersion, plus an AccessToken and a
 * TokenKeySO.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class OpenSystemByIDCardServerMessage
    {
        [DataMember] public string AccessToken { get; set; }
        [DataMember] public string IDCard { get; set; }

        /// <summary>
        /// CardVersion is a plain int and defaults to zero when not set.
        /// </summary>
        [DataMember] public int CardVersion { get; set; }

        [DataMember] public TokenKeySO TokenKey { get; set; }
    }
}
