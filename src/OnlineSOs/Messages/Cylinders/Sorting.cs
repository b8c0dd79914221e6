/*
 * Generic serializable struct that pairs a SortingMode with the field to sort by. TSortingField
 * must be a value type. Because this is a struct, its default holds the default of each member.
 */
using OnlineSOs.Enumerations;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Cylinders
{
    [DataContract]
    public struct Sorting<TSortingField> where TSortingField : struct
    {
        [DataMember] public SortingMode Mode { get; set; }

        [DataMember] public TSortingField Field { get; set; }
    }
}
