/*
 * Mutable programming state for keys and cylinders, with ElementStateDto as the common base that
 * lets a header item return either kind through one option. A cylinder state holds an immutable
 * CylinderSideProgrammingState for each side, and UpdateFrom replaces both sides and the export
 * flag so header items can be refreshed in place without swapping the state object.
 */
using Types.Entities.Systems;

namespace OnlineSOs.Entities.Lockchart
{
    public abstract class ElementStateDto { }

    public class KeyElementStateDto : ElementStateDto
    {
        public bool IsProgrammed { get; private set; }

        public bool ForCliqConnect { get; private set; }

        public KeyElementStateDto(bool isProgrammed, bool forCliqConnect)
        {
            IsProgrammed = isProgrammed;
            ForCliqConnect = forCliqConnect;
        }

        /// <summary>
        /// Copies both flags from other, and throws NullReferenceException if other is null.
        /// </summary>
        public void UpdateFrom(KeyElementStateDto other)
        {
            IsProgrammed = other.IsProgrammed;
            ForCliqConnect = other.ForCliqConnect;
        }
    }

    public class CylinderSideProgrammingState
    {
        public bool? IsProgrammed { get; }
        public CylinderSideType SideType { get; }
        
        public CylinderSideProgrammingState(bool? isProgrammed, CylinderSideType sideType)
        {
            IsProgrammed = isProgrammed;
            SideType = sideType;
        }
    }

    public class CylinderElementStateDto : ElementStateDto
    {
        public static CylinderElementStateDto Create(bool isSideAProgrammed, bool? isSideBProgrammed,
            CylinderSideType sideAType, CylinderSideType sideBType, bool isExported)
        {
            return new CylinderElementStateDto(new CylinderSideProgrammingState(isSideAProgrammed, sideAType), new CylinderSideProgrammingState(isSideBProgrammed, sideBType), isExported);
        }

        /// <summary>
        /// Casts each CylinderSideTypeSO to CylinderSideType by numeric value, so the two enums
        /// must share their underlying values.
        /// </summary>
        public static CylinderElementStateDto Create(bool isSideAProgrammed, bool? isSideBProgrammed, CylinderProgrammingInfoSo info)
        {
            return new CylinderElementStateDto(new CylinderSideProgrammingState(isSideAProgrammed, (CylinderSideType)info.SideA), new CylinderSideProgrammingState(isSideBProgrammed, (CylinderSideType)info.SideB), info.IsExported);
        }

        /// <summary>
        /// A side A with no programmed value reads as false.
        /// </summary>
        public bool IsSideAProgrammed => SideA.IsProgrammed.GetValueOrDefault();
        public bool? IsSideBProgrammed => SideB.IsProgrammed;

        public CylinderSideProgrammingState SideA { get; private set; }
        public CylinderSideProgrammingState SideB { get; private set; }
        public bool IsExported { get; private set; }
        
        private CylinderElementStateDto(CylinderSideProgrammingState sideA, CylinderSideProgrammingState sideB, bool isExported)
        {
            SideA = sideA;
            SideB = sideB;
            IsExported = isExported;
        }

        /// <summary>
        /// Any side other than SideA is read as side B, and a null side B value reads as false.
        /// </summary>
        public bool IsSideProgrammed(AuthorizationSide side)
            => side == AuthorizationSide.SideA ? IsSideAProgrammed : IsSideBProgrammed.GetValueOrDefault();

        /// <summary>
        /// Shares the side objects of other instead of copying them, which is harmless because
        /// their properties are get-only.
        /// </summary>
        public void UpdateFrom(CylinderElementStateDto other)
        {
            SideA = other.SideA;
            SideB = other.SideB;
            IsExported = other.IsExported;
        }
    }
}
