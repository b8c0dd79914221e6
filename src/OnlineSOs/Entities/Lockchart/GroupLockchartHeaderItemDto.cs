/*
 * Header item for a key group or a cylinder group, built only through its two factories, which fix
 * the element type in the identity; group headers carry an item count, no programming state and an
 * empty marking.
 */
using Optional;

namespace OnlineSOs.Entities.Lockchart
{
    public class GroupLockchartHeaderItemDto : LockchartHeaderItemDto
    {
        public int? Id => Identity.Id;

        public int ItemCount { get; }

        public static GroupLockchartHeaderItemDto ForKeyGroup(int id, string name, int itemCount) =>
            new GroupLockchartHeaderItemDto(id, name, itemCount, LockchartElementType.KeyGroup);

        /// <summary>
        /// Cylinder group ids may be null, while the key group factory requires an id.
        /// </summary>
        public static GroupLockchartHeaderItemDto ForCylinderGroup(int? id, string name, int itemCount) =>
            new GroupLockchartHeaderItemDto(id, name, itemCount, LockchartElementType.CylinderGroup);

        public bool IsKeyGroup() => Identity.IsKeyGroup();

        private GroupLockchartHeaderItemDto(int? id, string name, int itemCount, LockchartElementType type) :
            base(new HeaderElementIdentityDto(type, id), name, Option.None<KeyElementStateDto>(), Option.None<CylinderElementStateDto>(), string.Empty)
        {
            ItemCount = itemCount;
        }
    }
}
