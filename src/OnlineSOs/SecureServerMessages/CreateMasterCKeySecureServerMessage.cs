/*
 * Request message carrying a token key, installation, system and CKey ids, a CYMENEX string and
 * two CLIQ integers. It has no base class, so it serializes only these seven members, unlike the
 * siblings that extend the session-info base.
 */
using OnlineSOs.Misc.TokenKey;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class CreateMasterCKeySecureServerMessage
    {
        /// <summary>
        /// Leaves TokenKey and CYMENEX null and every integer member at zero.
        /// </summary>
        public CreateMasterCKeySecureServerMessage()
        {
        }

        /// <summary>
        /// The CYMENEX is passed fourth but assigned last. Assignment order has no effect here.
        /// </summary>
        public CreateMasterCKeySecureServerMessage(TokenKeySO tokenKey, Int32 idInstallation, Int32 idSystem, Int32 idCKey,
            String cymenex, Int32 cLIQGroup, Int32 cLIQID)
        {
            TokenKey = tokenKey;
            IDInstallation = idInstallation;
            IDSystem = idSystem;
            IDCKey = idCKey;
            CLIQGroup = cLIQGroup;
            CLIQID = cLIQID;
            CYMENEX = cymenex;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public Int32 IDInstallation { get; set; }
        [DataMember]
        public Int32 IDSystem { get; set; }
        [DataMember]
        public Int32 IDCKey { get; set; }
        [DataMember]
        public Int32 CLIQGroup { get; set; }
        [DataMember]
        public Int32 CLIQID { get; set; }
        [DataMember] public String CYMENEX { get; set; }
    }
}
