/*
 * Records the authorization type for side A of a cylinder and, when present, for side B. WithIds
 * attaches a cylinder id and an element id, and ToLockchartAccessType folds both sides into one
 * LockchartKeyAccessTypeSO value.
 */
using OnlineSOs.Enumerations.KeyAccesses;
using Optional;
using System.Runtime.Serialization;

namespace OnlineSOs.Misc.Systems
{
    [DataContract]
    public class CylinderAuthorizations
    {
        [DataMember]
        public AuthorizationType AuthorizationTypeSideA { get; set; }
        [DataMember]
        public AuthorizationType? AuthorizationTypeSideB { get; set; }

        public CylinderAuthorizations(AuthorizationType authorizationTypeSideA, AuthorizationType? authorizationTypeSideB)
        {
            AuthorizationTypeSideA = authorizationTypeSideA;
            AuthorizationTypeSideB = authorizationTypeSideB;
        }

        public CylinderAuthorizationsWithIds WithIds(int cylinderId, int elementId) => new CylinderAuthorizationsWithIds(AuthorizationTypeSideA, AuthorizationTypeSideB, cylinderId, elementId);

        /// <summary>
        /// When side B is present, A's byte value goes into the upper four bits and B's into the
        /// lower four, so values 2 and 3 give (2 &lt;&lt; 4) | 3 = 35. When side B is absent, A's
        /// value is cast unchanged.
        /// </summary>
        public LockchartKeyAccessTypeSO ToLockchartAccessType() => AuthorizationTypeSideB.ToOption()
            .Match(
                b => (LockchartKeyAccessTypeSO)((byte)AuthorizationTypeSideA << 4 | (byte)b),
                () => (LockchartKeyAccessTypeSO)AuthorizationTypeSideA
            );
    }

    [DataContract]
    public class CylinderAuthorizationsWithIds : CylinderAuthorizations
    {
        [DataMember]
        public int CylinderId { get; set; }
        [DataMember]
        public int ElementId { get; set; }

        public CylinderAuthorizationsWithIds(AuthorizationType authorizationTypeSideA, AuthorizationType? authorizationTypeSideB, int cylinderId, int elementId) : base(authorizationTypeSideA, authorizationTypeSideB)
        {
            CylinderId = cylinderId;
            ElementId = elementId;
        }
    }
}
