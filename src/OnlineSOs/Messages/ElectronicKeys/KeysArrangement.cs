/*
 * Serializable settings for filtering, sorting and group selection in element range requests. Both
 * filters default to Option.None, so no text filter applies unless one is set. GroupsIds defaults
 * to an empty list with Inclusion.Exclude. The two sortings are nullable and start as null.
 */
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Optional;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class KeysArrangement
    {
        [DataMember] public Option<string> ElementsFilter { get; set; } = Option.None<string>();

        [DataMember] public Sorting<ElementSortingField>? ElementsSorting { get; set; }


        [DataMember] public List<int> GroupsIds { get; set; } = new List<int>();

        /// <summary>
        /// The Inclusion value decides whether the IDs in GroupsIds are included or excluded. With
        /// the default Exclude and an empty list, no group is named.
        /// </summary>
        [DataMember] public Inclusion IncludeOrExcludeGroups { get; set; } = Inclusion.Exclude;

        [DataMember] public Option<string> GroupsFilter { get; set; } = Option.None<string>();

        [DataMember] public SortingMode? GroupsSorting { get; set; }
    }
}
