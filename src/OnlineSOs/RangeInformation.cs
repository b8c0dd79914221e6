using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;
using Optional;

namespace OnlineSOs
{
    /// <summary>
    /// One page of a list: the elements of the page, the count of all elements and the count of
    /// the elements that pass the filter.
    /// </summary>
    [DataContract]
    public class RangeInformation<T>
    {
        [DataMember]
        public List<T> Elements { get; set; } = new List<T>();

        [DataMember]
        public int Total { get; set; }

        [DataMember]
        public int TotalFiltered { get; set; }
    }

    /// <summary>
    /// A page of cylinder groups. The cylinders that belong to no group come apart, as the legacy
    /// electronic and the mechanical block; each is None when the page does not hold it.
    /// </summary>
    [DataContract]
    public class GroupedCylinderRangeInformation<T> : RangeInformation<ElementsGrouping<T>>
    {
        [DataMember]
        public Option<BaseGrouping<T>> LegacyElectronic { get; set; }

        [DataMember]
        public Option<BaseGrouping<T>> Mechanical { get; set; }
    }

    /// <summary>
    /// The grouped cylinder page as the server sends it.
    /// </summary>
    [DataContract]
    public class GroupedCylinderRangeInformation : GroupedCylinderRangeInformation<CylinderSO>
    {
    }
}
