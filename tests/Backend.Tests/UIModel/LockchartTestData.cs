using System.Collections.Generic;
using System.Linq;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Misc.Systems;
using Optional;
using Types.Entities.Systems;

namespace Backend.Tests.UIModel
{
    /// <summary>
    /// Lockchart fragments of keys (rows) and cylinders (columns), every cell with the given
    /// authorization on side A.
    /// </summary>
    internal static class LockchartTestData
    {
        public static LockchartAuthorizationElementIdentityDto Cell(int keyId, int cylinderId) =>
            new LockchartAuthorizationElementIdentityDto(LockchartElementType.Key, LockchartElementType.Cylinder, keyId, cylinderId, null, KeyGroupType.Normal);

        public static LockchartMatrixFragmentDto Fragment(int[] cylinderIds, int[] keyIds, AuthorizationType authorization = AuthorizationType.Full)
        {
            var cylinders = cylinderIds.Select(c => LockchartHeaderItemDto.ForCylinder(c, "C" + c,
                CylinderElementStateDto.Create(true, null, CylinderSideType.Electronic, CylinderSideType.None, false), "")).ToList();
            var keys = keyIds.Select(k => LockchartHeaderItemDto.ForKey(k, "K" + k, new KeyElementStateDto(true, false), "")).ToList();
            var cells = cylinderIds.Select(c => keyIds.Select(k => LockchartAuthorizationItemDto.Create(Cell(k, c), authorization, null,
                Option.None<KeyElementStateDto>(), Option.None<CylinderElementStateDto>())).ToArray()).ToArray();
            return new LockchartMatrixFragmentDto(cylinders, keys, new ArrayLockchartAuthorizationItemDtoCollection(cells));
        }
    }
}
