/*
 * Pairs a system record with an array of key/value entries sent alongside it in one serialized
 * message; neither member is created here, so both start null.
 */
using OnlineSOs.Entities.SubEntities;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Enumerations.Systems;
using Optional;
using OnlineSOs.Misc.Systems;
using OnlineSOs.Entities.SubEntities.Users;

namespace OnlineSOs.Entities
{
    [DataContract]
    public class SystemSOWithExternalKeyValueData
    {
        [DataMember]
        public SystemSO System { get; set; }

        [DataMember]
        public KeyValueSO[] AdditionalData { get; set; }
    }
}
