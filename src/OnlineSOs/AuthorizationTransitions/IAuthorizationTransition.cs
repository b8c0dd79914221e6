/*
 * Adds to the transition check a method that gives the next authorization from the current one,
 * the programming and export flags, and the key group type.
 */
using OnlineSOs.Misc.Systems;
using Types.Entities.Systems;

namespace OnlineSOs.AuthorizationTransitions
{
    public interface IAuthorizationTransition : IAuthorizationTransitionValidator
    {
        AuthorizationType GetNextAuthorization(AuthorizationType currentAuthorization, 
            bool keyProgrammed, 
            bool cylinderSideProgrammed,
            bool isCylinderExported,
            KeyGroupType keyGroupType);
    }
}
