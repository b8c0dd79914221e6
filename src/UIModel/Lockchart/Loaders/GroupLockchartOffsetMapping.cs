/*
 * Holds the results of GroupStateContainer.GetGroupLockchartMappings. Each mapping gives a group
 * index, that group's lockchart row, and whether that row lies in the requested range. For an
 * expanded group it also gives an ElementSpecification naming the group and the slice of its
 * elements that lies in range.
 */
using Optional;

namespace UIModel.Lockchart.Loaders
{
    public class GroupLockchartOffsetMapping
    {
        public GroupLockchartOffsetMapping(int groupOffset, int lockchartOffset, bool groupVisible, Option<ElementSpecification> elementSpecification)
        {
            GroupOffset = groupOffset;
            LockchartOffset = lockchartOffset;
            GroupVisible = groupVisible;
            ElementSpecification = elementSpecification;
        }

        public int GroupOffset { get; }
        public int LockchartOffset { get; }
        public bool GroupVisible { get; }
        public Option<ElementSpecification> ElementSpecification { get; }
    }
    
    public class ElementSpecification
    {
        public ElementSpecification(int? groupId, int fromElement, int elementCount)
        {
            GroupId = groupId;
            FromElement = fromElement;
            ElementCount = elementCount;
        }

        /// <summary>
        /// FromElement is zero-based within the group: element 0 sits on the row just after the
        /// group's header row.
        /// </summary>
        public int FromElement { get; }
        public int ElementCount { get; }
        public int? GroupId { get; }
    }
}
