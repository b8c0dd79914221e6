using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Systems
{
    /// <summary>
    /// Result page, with counts so the client can size its paging controls.
    /// </summary>
    [DataContract]
    public class ServerRangeInformation<T>
    {
        // Elements of the requested range.
        [DataMember]
        public List<T> Elements { get; } = new List<T>();

        // Total numbers of elements in the collection.
        [DataMember]
        public int Total { get; set; }

        // Total numbers of elements after having applied the definition filters.
        [DataMember]
        public int TotalFiltered { get; set; }
    }
}
