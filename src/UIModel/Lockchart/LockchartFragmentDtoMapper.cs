/*
 * Turns lockchart fragment objects into matrix DTOs for the UI, for four layouts: keys or key
 * groups against cylinders or cylinder groups. Each public Map builds the two header lists,
 * indexes each header by id into its list position plus an optional programming state, and
 * allocates a jagged authorization array. It then places each authorization at the cell given by
 * those positions. Row indexes are cylinder-side positions and column indexes are key-side
 * positions, so header order fixes where every cell lands.
 */
using System.Collections.Generic;
using System.Linq;
using OnlineSOs.Entities.Lockchart;
using Optional;
using Optional.Unsafe;
using static Strings.StringHelper.StringGroups;

using KeyCylinderGroupMap = System.Collections.Generic.IDictionary<int, Types.Entities.Systems.KeyGroupType>;

namespace UIModel.Lockchart
{
    public class LockchartFragmentDtoMapper: ILockchartFragmentDtoMapper
    {
        /// <summary>
        /// Key headers are built inline here from fragmentSo.Keys. The key-group type map comes
        /// from the same keys, so every authorization's ElementId must belong to a listed key, or
        /// the dictionary lookups in Populate throw.
        /// </summary>
        public LockchartMatrixFragmentDto Map(LockchartFragmentSo fragmentSo, int keyGroupParentId)
        {
            var headerKeys = fragmentSo.Keys.Select(k => LockchartHeaderItemDto.ForKey(k.Id, k.Name, new KeyElementStateDto(k.IsProgrammed,k.ForCliqConnect ), k.Marking)).ToList();
            var headerCylinders = Map(fragmentSo.Cylinders);
            var keyData = KeyData(headerKeys);
            var cylinderData = CylinderData(headerCylinders);
            var authorizations = AuthorizationsArray(headerCylinders.Count, headerKeys.Count);
            // keyGroupParentId travels into every cell identity. It identifies the key group that
            // the listed keys sit under.
            Populate(authorizations, fragmentSo.Authorizations, keyData, cylinderData, keyGroupParentId, LockchartElementType.Key, LockchartElementType.Cylinder, fragmentSo.Keys.ToDictionary(x => x.Id, x => x.KeyGroupType));
            return new LockchartMatrixFragmentDto(headerCylinders, headerKeys, new ArrayLockchartAuthorizationItemDtoCollection(authorizations));
        }

        /// <summary>
        /// Key groups carry no programming state, so KeyGroupData stores positions only and the
        /// cells get None for the key state. The parent id is null because the columns are groups
        /// themselves.
        /// </summary>
        public KeyGroupLockchartMatrixFragmentDto Map(KeyGroupLockchartFragmentSo fragmentSo)
        {
            var groups = KeyGroupHeaders(fragmentSo.Groups);
            var cylinders = Map(fragmentSo.Cylinders);
            var keyData = KeyGroupData(groups);
            var cylinderData = CylinderData(cylinders);
            var authorizations = AuthorizationsArray(cylinders.Count, groups.Count);
            Populate(authorizations, fragmentSo.Authorizations, keyData, cylinderData, null, LockchartElementType.KeyGroup, LockchartElementType.Cylinder, fragmentSo.Groups.ToDictionary(x => x.Id, x => x.Type));
            return new KeyGroupLockchartMatrixFragmentDto(cylinders, groups, new ArrayLockchartAuthorizationItemDtoCollection(authorizations));
        }

        /// <summary>
        /// The authorization array is sized groups by keys: each cylinder group is a row and each
        /// key is a column.
        /// </summary>
        public CylinderGroupLockchartMatrixFragmentDto Map(CylinderGroupLockchartFragmentSo fragmentSo, int keyGroupParentId)
        {
            var keys = Map(fragmentSo.Keys);
            var groups = CylinderGroupHeaders(fragmentSo.Groups);
            var keyData = KeyData(keys);
            var cylinderData = CylinderGroupData(groups);
            var authorizations = AuthorizationsArray(groups.Count, keys.Count);
            Populate(authorizations, fragmentSo.Authorizations, keyData, cylinderData, keyGroupParentId, LockchartElementType.Key, LockchartElementType.CylinderGroup, fragmentSo.Keys.ToDictionary(x => x.Id, x => x.KeyGroupType));
            return new CylinderGroupLockchartMatrixFragmentDto(groups, keys, new ArrayLockchartAuthorizationItemDtoCollection(authorizations));
        }

        public KeyAndCylinderGroupLockchartMatrixFragmentDto Map(KeyAndCylinderGroupLockchartFragmentSo fragmentSo)
        {
            var keyGroups = KeyGroupHeaders(fragmentSo.KeyGroups);
            var cylinderGroups = CylinderGroupHeaders(fragmentSo.CylinderGroups);
            var keyData = KeyGroupData(keyGroups);
            var cylinderData = CylinderGroupData(cylinderGroups);
            var authorizations = AuthorizationsArray(cylinderGroups.Count, keyGroups.Count);
            // ToDictionary throws on a repeated key-group id, so ids in the fragment must be
            // distinct.
            var groupTypes = fragmentSo.KeyGroups.ToDictionary(x => x.Id, x => x.Type);
            Populate(authorizations, fragmentSo.Authorizations, keyData, cylinderData, null, LockchartElementType.KeyGroup, LockchartElementType.CylinderGroup, groupTypes);
            return new KeyAndCylinderGroupLockchartMatrixFragmentDto(cylinderGroups, keyGroups, new ArrayLockchartAuthorizationItemDtoCollection(authorizations));
        }

        /// <summary>
        /// Plain cylinder authorizations always have a cylinder id, so it is wrapped with Some to
        /// match the Option-keyed cylinder dictionary.
        /// </summary>
        private static void Populate(LockchartAuthorizationItemDto[][] target, IEnumerable<LockchartAuthorizationItemSo> authorizations, IDictionary<int, StateWithPosition<KeyElementStateDto>> elementData, IDictionary<Option<int>, StateWithPosition<CylinderElementStateDto>> cylinderData, int? keyGroupParentId, LockchartElementType keyElementType, LockchartElementType cylinderElementType, KeyCylinderGroupMap keyGroupTypes)
        {
            Populate(target, authorizations, elementData, cylinderData, keyGroupParentId, keyElementType, cylinderElementType,
                a => a.CylinderId.Some(), a => a.CylinderId, keyGroupTypes);
        }

        /// <summary>
        /// A cylinder group id may be absent. ToOption turns null into None, and the lookup then
        /// relies on a header entry keyed by None.
        /// </summary>
        private static void Populate(LockchartAuthorizationItemDto[][] target, IEnumerable<CylinderGroupLockchartAuthorizationItemSo> authorizations, IDictionary<int, StateWithPosition<KeyElementStateDto>> elementData, IDictionary<Option<int>, StateWithPosition<CylinderElementStateDto>> cylinderData, int? keyGroupParentId, LockchartElementType keyElementType, LockchartElementType cylinderElementType, KeyCylinderGroupMap keyGroupTypes)
        {
            Populate(target, authorizations, elementData, cylinderData, keyGroupParentId, keyElementType, cylinderElementType,
                a => a.CylinderGroupId.ToOption(), a => a.CylinderGroupId, keyGroupTypes);
        }

        /// <summary>
        /// Places each authorization at target[cylinderPosition][elementPosition]. For example,
        /// with cylinder headers [7, 9] and key headers [40, 42, 45], an authorization for key 42
        /// on cylinder 7 lands in target[0][1]. Cells with no authorization stay null. A second
        /// authorization for the same pair overwrites the first. An id that is missing from the
        /// header data or the type map throws KeyNotFoundException.
        /// </summary>
        private static void Populate<T>(IReadOnlyList<LockchartAuthorizationItemDto[]> target, IEnumerable<T> authorizations, IDictionary<int, StateWithPosition<KeyElementStateDto>> elementData, IDictionary<Option<int>, StateWithPosition<CylinderElementStateDto>> cylinderData, int? keyGroupParentId, LockchartElementType keyElementType, LockchartElementType cylinderElementType, System.Func<T, Option<int>> getDictionaryKey, System.Func<T, int?> getCylinderId, KeyCylinderGroupMap elementTypes)
            where T : LockchartAuthorizationItemBase
        {
            foreach (var authorization in authorizations)
            {
                // The state lookup happens before the cell is built because the cell copies both
                // header states. For groups these are None.
                var elementState = elementData[authorization.ElementId];
                var cylinderState = cylinderData[getDictionaryKey(authorization)];
                var authorizationItem = LockchartAuthorizationItemDto.Create(new LockchartAuthorizationElementIdentityDto(
                    keyElementType,
                    cylinderElementType,
                    authorization.ElementId,
                    getCylinderId(authorization),
                    keyGroupParentId,
                    elementTypes[authorization.ElementId]
                ), 
                    authorization.SideA,
                    authorization.SideB, 
                    elementState.State, 
                    cylinderState.State);
                target[cylinderState.Position][elementState.Position] = authorizationItem;
            }
        }

        /// <summary>
        /// Each row gets its own array of verticalSize entries, so writing a cell never affects
        /// another row. A size of zero yields empty arrays rather than null.
        /// </summary>
        private static LockchartAuthorizationItemDto[][] AuthorizationsArray(int horizontalSize, int verticalSize)
        {
            var result = new LockchartAuthorizationItemDto[horizontalSize][];
            for (int i = 0; i < horizontalSize; i++)
            {
                result[i] = new LockchartAuthorizationItemDto[verticalSize];
            }
            return result;
        }

        /// <summary>
        /// ForCylinder receives the whole info object as well as the side A and side B flags.
        /// </summary>
        private static IReadOnlyList<LockchartHeaderItemDto> Map(IEnumerable<CylinderProgrammingInfoSo> cylinderInfo)
        {
            return cylinderInfo.Select(c => LockchartHeaderItemDto.ForCylinder(c.Id, c.Name, CylinderElementStateDto.Create(c.SideAProgrammed, c.SideBProgrammed, c), c.Marking)).ToList();
        }

        private IReadOnlyList<GroupLockchartHeaderItemDto> KeyGroupHeaders(IEnumerable<KeyGroupInfoSo> groups)
        {
            return groups.Select(g => GroupLockchartHeaderItemDto.ForKeyGroup(g.Id, g.Name, g.Size)).ToList();
        }

        /// <summary>
        /// Legacy groups show a shared localized label instead of their stored name, while keeping
        /// their own id and size.
        /// </summary>
        private List<GroupLockchartHeaderItemDto> CylinderGroupHeaders(IEnumerable<CylinderGroupInfoSo> groups)
        {
            return groups.Select(g => GroupLockchartHeaderItemDto.ForCylinderGroup(g.Id, g.IsLegacy ? StringGroup_CylinderList.LegacyCylinderGroup : g.Name, g.Size)).ToList();
        }

        private static IReadOnlyList<LockchartHeaderItemDto> Map(IEnumerable<KeyProgrammingInfoSo> keyInfo)
        {
            return keyInfo.Select(k => LockchartHeaderItemDto.ForKey(k.Id, k.Name, new KeyElementStateDto(k.IsProgrammed, k.ForCliqConnect), k.Marking)).ToList();
        }

        /// <summary>
        /// The list index of each header becomes its column position. ValueOrFailure throws if a
        /// key header has no id or no programming state. ToDictionary throws on a duplicate key id.
        /// </summary>
        private static IDictionary<int, StateWithPosition<KeyElementStateDto>> KeyData(IEnumerable<LockchartHeaderItemDto> items)
        {
            return items.Select((k, i) => new
                { k.Identity.Id, Position = i, State = k.KeyProgrammingState.ValueOrFailure() })
                .ToDictionary(i => i.Id.ValueOrFailure(), i => StateWithPosition<KeyElementStateDto>.Create(i.Position, i.State));
        }

        /// <summary>
        /// Same indexing as KeyData, but only positions are kept, so State is None for every key
        /// group.
        /// </summary>
        private static IDictionary<int, StateWithPosition<KeyElementStateDto>> KeyGroupData(IEnumerable<LockchartHeaderItemDto> items)
        {
            return items.Select((k, i) => new
                { k.Identity.Id, Position = i })
                .ToDictionary(i => i.Id.ValueOrFailure(), i => StateWithPosition<KeyElementStateDto>.Create(i.Position));
        }

        /// <summary>
        /// Keys are Option values so they match the lookup in Populate. A group header without an
        /// id is stored under None.
        /// </summary>
        private static IDictionary<Option<int>,StateWithPosition<CylinderElementStateDto>> CylinderGroupData(IEnumerable<LockchartHeaderItemDto> items)
        {
            return items.Select((k, i) => new
                { Id = k.Identity.Id, Position = i })
                .ToDictionary(i => i.Id.ToOption(), i => StateWithPosition<CylinderElementStateDto>.Create(i.Position));
        }

        /// <summary>
        /// Cylinder positions become row indexes. ValueOrFailure throws if a cylinder header lacks
        /// its programming state.
        /// </summary>
        private static IDictionary<Option<int>, StateWithPosition<CylinderElementStateDto>> CylinderData(IEnumerable<LockchartHeaderItemDto> items)
        {
            return items.Select((c, i) => new
                { c.Identity.Id, Position = i, State = c.CylinderProgrammingState.ValueOrFailure() })
                .ToDictionary(i => i.Id.ToOption(), i => StateWithPosition<CylinderElementStateDto>.Create(i.Position, i.State));
        }

        /// <summary>
        /// Pairs a header's index in its list with its optional programming state. The index picks
        /// the matrix cell, and the state is copied into it. The one-argument Create is used for
        /// group headers, which have no state.
        /// </summary>
        private class StateWithPosition<T>
        {
            public static StateWithPosition<T> Create(int position)
            {
                return new StateWithPosition<T>(position, Option.None<T>());
            }

            public static StateWithPosition<T> Create(int position, T state)
            {
                return new StateWithPosition<T>(position, state.Some());
            }

            private StateWithPosition(int position, Option<T> state)
            {
                Position = position;
                State = state;
            }

            public int Position { get; }

            public Option<T> State { get; }
        }

    }
}
