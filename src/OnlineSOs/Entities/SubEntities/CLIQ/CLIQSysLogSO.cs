/*
 * Carries a system log on/off flag, a level and a time value across a data contract, with no
 * checks.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ
{
    [DataContract]
    public class CLIQSysLogSO
    {
        public CLIQSysLogSO()
        {
        }

        [DataMember]
        public bool HandleSysLog;
        [DataMember]
        public int SysLogLevel;
        [DataMember]
        public int SysLogTime;
    }
}
