/*
 * Carries one element's authorization change across a data contract: which element, the list of
 * authorization types in its history, and which side the change applies to.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Misc.Systems;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class AuthorizationChangeDto
    {
        /// <summary>
        /// Stores the given list reference as it is, so later changes the caller makes to that list
        /// show through AuthorizationHistory.
        /// </summary>
        public AuthorizationChangeDto(AuthorizationElementIdentityDto elementIdentity,
            List<AuthorizationType> authorizationHistory, AuthorizationSide side)
        {
            ElementIdentity = elementIdentity;
            AuthorizationHistory = authorizationHistory;
            Side = side;
        }

        [DataMember]
        public AuthorizationElementIdentityDto ElementIdentity { get; private set; }

        [DataMember]
        public List<AuthorizationType> AuthorizationHistory { get; private set; }

        [DataMember]
        public AuthorizationSide Side { get; private set; }
    }
}
