/*
 * Answers whether the current authorization may change to a new one, given the key and
 * cylinder-side programming, cylinder export and key group type.
 */
using OnlineSOs.Misc.Systems;
using Types.Entities.Systems;

namespace OnlineSOs.AuthorizationTransitions
{
    public interface IAuthorizationTransitionValidator
    {
        bool CanChangeAuthorization(AuthorizationType currentAuthorization, 
            AuthorizationType newAuthorization,
            bool keyProgrammed,
            bool cylinderSideProgrammed,
            bool isCylinderExported,
            KeyGroupType keyGroupType);
    }
}
