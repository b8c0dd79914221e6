/*
 * Request data for a page of systems in one installation, defined by a PageIndex, a PageSize, an
 * optional sort and an optional text filter.
 */
using System.Runtime.Serialization;
using Optional;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;

namespace OnlineSOs.Messages.Systems
{
    [DataContract]
    public class GetSystemsRangeServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IdInstallation { get; set; }

        [DataMember]
        public PageIndex PageIndex { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        /// <summary>
        /// The nullable type lets a request carry no Sorting at all.
        /// </summary>
        [DataMember]
        public Sorting<SystemSortingField>? Sorting { get; set; }

        /// <summary>
        /// Option&lt;string&gt; from the Optional library can hold no value, which is a different
        /// case from holding an empty string.
        /// </summary>
        [DataMember]
        public Option<string> Filter { get; set; }
    }
}
