/*
 * Declares a finder that both validates a change of authorization type and picks, from the earlier
 * authorizations in a history, the one that may apply now, or none.
 */
using System.Collections.Generic;
using OnlineSOs.Misc.Systems;
using Optional;
using Types.Entities.Systems;

namespace OnlineSOs.AuthorizationTransitions
{
    public interface IApplicableAuthorizationFinder : IAuthorizationTransitionValidator
    {
        Option<AuthorizationType> GetApplicableChange(IReadOnlyCollection<AuthorizationType> history,
            AuthorizationType currentAuthorization,
            bool isKeyProgrammed,
            bool isCylinderSideProgrammed,
            bool isCylinderExported,
            KeyGroupType keyGroupType);
    }
}
