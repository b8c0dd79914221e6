/*
 * Generic serializable result set: an array of elements with a filtered count and a total count,
 * plus a subclass that adds a group name and an id for grouped results.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    [DataContract]
    public class BaseGrouping<T>
    {
        [DataMember]
        public T[] Elements { get; set; }
        /// <summary>
        /// Nothing here ties the counts to Elements, so Elements.Length need not equal either
        /// count.
        /// </summary>
        [DataMember]
        public int TotalFilteredCount { get; set; }
        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract]
    public class ElementsGrouping<T>: BaseGrouping<T>
    {
        [DataMember]
        public string GroupName { get; set; }
        [DataMember]
        public int Id { get; set; }
    }
}
