/*
 * Serializable data contract that asks for cylinder ID and side data in a system, bounded by the
 * ints RangeFrom and RangeTo. This class does not check that the two bounds are in order.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Cylinders
{
    [DataContract]
    public class GetCylindersIDSideRangeBySystemServerMessage
    {
        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public int RangeFrom { get; set; }

        [DataMember] public int RangeTo { get; set; }
    }
}
