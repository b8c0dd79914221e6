/*
 * Carries a three-part version made of major, minor and stamp numbers across a data contract.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts
{
    [DataContract]
    public class ElectronicProductVersionSO
    {
        /// <summary>
        /// Leaves all three parts at 0, giving version 0.0.0.
        /// </summary>
        public ElectronicProductVersionSO()
        { }

        public ElectronicProductVersionSO(int major, int minor, int stamp)
        {
            Major = major;
            Minor = minor;
            Stamp = stamp;
        }

        [DataMember]
        public int Major;

        [DataMember]
        public int Minor;

        [DataMember]
        public int Stamp;
    }
}
