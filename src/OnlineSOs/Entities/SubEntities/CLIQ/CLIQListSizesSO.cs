/*
 * Carries maximum sizes for the named lists, buffers, the system log and time windows, plus five
 * numbered size slots, all as public data contract fields.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ
{
    [DataContract]
    public class CLIQListSizesSO
    {
        public CLIQListSizesSO()
        {
        }

        /// <summary>
        /// All fields are plain ints that stay 0 until set, and the class checks no range.
        /// </summary>
        [DataMember]
        public int LOTMaxSize;
        [DataMember]
        public int LOALMaxSize;
        [DataMember]
        public int NATMaxSize;
        [DataMember]
        public int FATMaxSize;
        [DataMember]
        public int ATBufferMaxSize;
        [DataMember]
        public int LOAKMaxSize;
        [DataMember]
        public int LOUKMaxSize;
        [DataMember]
        public int SysLogMaxSize;
        [DataMember]
        public int MaxTimeWindows;
        [DataMember]
        public int CLIQListSizes1;
        [DataMember]
        public int CLIQListSizes2;
        [DataMember]
        public int CLIQListSizes3;
        [DataMember]
        public int CLIQListSizes4;
        [DataMember]
        public int CLIQListSizes5;
        [DataMember]
        public int CLIQListSizes6;
    }
}
