/*
 * Declares two types. RebuildBackupInfoListSO is a state snapshot holding a company code, an
 * in-progress flag, the start time and starter, a state enum and a count of new backup files
 * found. The other type is a request that carries only an access token.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;
using OnlineSOs.CustomTasks;

namespace OnlineSOs.Messages.CustomTasks
{
    [DataContract]
    public class RebuildBackupInfoListSO
    {
        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }
        [DataMember]
        public bool RebuildBackupListTaskInProgress { get; set; }
        /// <summary>
        /// No DateTimeKind is set here, so whether the time is UTC depends on whoever fills it.
        /// </summary>
        [DataMember]
        public DateTime RebuildStartedAt { get; set; }
        [DataMember]
        public String RebuildStartedBy { get; set; }
        [DataMember]
        public RebuildBackupInfoListStateSO RebuildState { get; set; }
        [DataMember]
        public int NewBackupFilesFound { get; set; }
    }

    [DataContract]
    public class GetRebuildingBackupInfoListStateServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
