
/*
 * Pairs a key or key-group identifier with a cylinder or cylinder-group identifier and the
 * authorization types for side A and an optional side B. The static Create helper builds the
 * generic instance and infers the two identifier types from its arguments, so callers need not
 * write them out. WithoutIds drops both identifiers and keeps only the two side values as a
 * CylinderAuthorizations.
 */
namespace OnlineSOs.Entities
{
    public static class Authorization
    {
        public static Authorization<TKeyId, TCylinderId> Create<TKeyId, TCylinderId>(TKeyId keyOrGroupId, TCylinderId cylinderOrGroupId, Misc.Systems.AuthorizationType sideA, Misc.Systems.AuthorizationType? sideB)
            where TKeyId : IElementId
            where TCylinderId : IElementId
        {
            return new Authorization<TKeyId, TCylinderId>(keyOrGroupId, cylinderOrGroupId, sideA, sideB);
        }
    }

   	public class Authorization<TKeyId, TCylinderId>
        where TKeyId : IElementId
        where TCylinderId : IElementId
    {
        public Authorization(TKeyId keyOrGroupId, TCylinderId cylinderOrGroupId, Misc.Systems.AuthorizationType sideA, Misc.Systems.AuthorizationType? sideB)
        {
            KeyOrGroupId = keyOrGroupId;
            CylinderOrGroupId = cylinderOrGroupId;
            SideA = sideA;
            SideB = sideB;
        }

        public TKeyId KeyOrGroupId { get; }
        public TCylinderId CylinderOrGroupId { get; }
        public Misc.Systems.AuthorizationType SideA { get; }
        public Misc.Systems.AuthorizationType? SideB { get; }

        public OnlineSOs.Misc.Systems.CylinderAuthorizations WithoutIds()
        {
            return new Misc.Systems.CylinderAuthorizations(SideA, SideB);
        }
    }
}
