/*
 * Two data contract classes carry version numbers as public fields: RemotePDHwFwVersionSO holds
 * three parts and ProgramVersionSO holds four. Each constructor just copies its arguments into the
 * fields in order.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Misc
{
    [DataContract]
    public class RemotePDHwFwVersionSO
    {
        [DataMember]
        public int Major;
        [DataMember]
        public int Minor;
        [DataMember]
        public int Build;

        public RemotePDHwFwVersionSO(int major, int minor, int build)
        {
            this.Major = major;
            this.Minor = minor;
            this.Build = build;
        }
    }

    [DataContract]
    public class ProgramVersionSO
    {
        [DataMember]
        public int Major;
        [DataMember]
        public int Minor;
        [DataMember]
        public int Build;
        /// <summary>
        /// This is the fourth part, which RemotePDHwFwVersionSO lacks, and the constructor takes it
        /// last.
        /// </summary>
        [DataMember]
        public int Revision;

        public ProgramVersionSO(int major, int minor, int build, int revision)
        {
            this.Major = major;
            this.Minor = minor;
            this.Build = build;
            this.Revision = revision;
        }
    }
}
