/*
 * Cycle rules that switch between Full and CylinderOnly and never allow NotAuthorized as a target.
 */
using OnlineSOs.Misc.Systems;
using Types.Entities.Systems;

namespace OnlineSOs.AuthorizationTransitions
{
    public class CliqGoTransition : IProgrammingAgnosticTransition
    {
        public AuthorizationType GetNextAuthorization(AuthorizationType currentAuthorization, KeyGroupType keyGroupType)
        {
            switch (currentAuthorization)
            {
                case AuthorizationType.Full:
                    return AuthorizationType.CylinderOnly;
                case AuthorizationType.CylinderOnly:
                    return AuthorizationType.Full;
                // NotAuthorized and any other value have no successor here, so the current value
                // is returned.
                default:
                    return currentAuthorization;
            }
        }

        public bool CanChangeAuthorization(AuthorizationType newAuthorization)
        {
            return newAuthorization != AuthorizationType.NotAuthorized;
        }
    }
}
