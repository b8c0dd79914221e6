/*
 * Cylinder side for data-contract serialization; only A (0) and B (1) carry EnumMember, so only
 * they serialize.
 */
using System.Runtime.Serialization;

namespace Types.Programming
{
    [DataContract]
    public enum ProgrammingCylinderSide
    {
        [EnumMember]
        A,
        [EnumMember]
        B,
        // Other names the callers use.
        ASide = 2,
        BSide = 3,
        SideA = 4,
        SideB = 5,
    }
}
