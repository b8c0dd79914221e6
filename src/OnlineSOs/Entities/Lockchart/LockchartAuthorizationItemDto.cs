/*
 * In-memory authorization cell that pairs an element identity with side authorizations and
 * programming flags copied from key and cylinder states when it is created. Create is the only way
 * to build one, and it flattens the optional states into plain booleans so later reads need no
 * Option handling. SideA and SideB stay settable because LockchartMatrixFragmentDto rewrites SideB
 * when a cylinder's side B type changes.
 */
using Optional.Unsafe;
using OnlineSOs.Misc.Systems;

namespace OnlineSOs.Entities.Lockchart
{
    public class LockchartAuthorizationItemDto
    {
        public LockchartAuthorizationElementIdentityDto ElementIdentity { get; }

        public AuthorizationType SideA { get; set; }
        
        public AuthorizationType? SideB { get; set; }
        
        public bool IsKeyProgrammed { get; }
        public bool IsCylinderSideAProgrammed { get; }
        public bool IsCylinderSideBProgrammed { get; }
        public bool IsCylinderExported { get; }

        private LockchartAuthorizationItemDto(
            LockchartAuthorizationElementIdentityDto elementIdentity,
            AuthorizationType sideA, AuthorizationType? sideB,
            bool isKeyProgrammed, bool isCylinderSideAProgrammed, bool isCylinderSideBProgrammed, bool isCylinderExported)
        {
            SideA = sideA;
            SideB = sideB;
            IsKeyProgrammed = isKeyProgrammed;
            IsCylinderSideAProgrammed = isCylinderSideAProgrammed;
            IsCylinderSideBProgrammed = isCylinderSideBProgrammed;
            IsCylinderExported = isCylinderExported;
            ElementIdentity = elementIdentity;
        }

        /// <summary>
        /// Each flag is false when its state is None, and side B also reads false when the cylinder
        /// has no side B value; for example, no key state and a cylinder with side A programmed
        /// give IsKeyProgrammed false and IsCylinderSideAProgrammed true.
        /// </summary>
        public static LockchartAuthorizationItemDto Create(
            LockchartAuthorizationElementIdentityDto elementIdentity, 
            AuthorizationType sideA, AuthorizationType? sideB, 
            Optional.Option<KeyElementStateDto> keyState, 
            Optional.Option<CylinderElementStateDto> cylinderState)
            => new LockchartAuthorizationItemDto(
                elementIdentity, sideA, sideB, 
                keyState.Map(s => s.IsProgrammed).ValueOrDefault(),
                cylinderState.Map(s => s.IsSideAProgrammed).ValueOrDefault(),
                cylinderState.Map(s => s.IsSideBProgrammed.GetValueOrDefault()).ValueOrDefault(),
                cylinderState.Map(s => s.IsExported).ValueOrDefault());
    }
}
