/*
 * Cycle wrapper for normal keys: a programmed cylinder side freezes the authorization and refuses
 * every change, and otherwise the inner cycle and inner target rules apply unchanged. Whether the
 * key itself is programmed, and the export flag, play no part in either method.
 */
using OnlineSOs.Misc.Systems;
using Types.Entities.Systems;

namespace OnlineSOs.AuthorizationTransitions
{
    public class NormalKeyProgrammingAwareTransition: IAuthorizationTransition, IAuthorizationTransitionValidator
    {
        private readonly IProgrammingAgnosticTransition _innerTransition;

        public NormalKeyProgrammingAwareTransition(IProgrammingAgnosticTransition innerTransition)
        {
            _innerTransition = innerTransition;
        }

        public bool CanChangeAuthorization(AuthorizationType currentAuthorization, 
            AuthorizationType newAuthorization, 
            bool keyProgrammed, 
            bool cylinderSideProgrammed, 
            bool isCylinderExported,
            KeyGroupType keyGroupType)
        {
            // Allows any target the inner rules allow, even one that is not the next in the cycle,
            // as long as the cylinder side is not programmed.
            return !cylinderSideProgrammed && _innerTransition.CanChangeAuthorization(newAuthorization);
        }

        public AuthorizationType GetNextAuthorization(AuthorizationType currentAuthorization, 
            bool keyProgrammed, 
            bool cylinderSideProgrammed, 
            bool isCylinderExported,
            KeyGroupType keyGroupType)
        {
            // The key group is passed through so the inner cycle can pick the normal-key order.
            return cylinderSideProgrammed
                ? currentAuthorization
                : _innerTransition.GetNextAuthorization(currentAuthorization, keyGroupType);
        }
    }
}
