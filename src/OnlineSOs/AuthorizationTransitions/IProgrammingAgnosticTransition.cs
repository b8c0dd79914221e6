/*
 * Transition rules that take no programming or export flags. The check sees only the proposed new
 * authorization.
 */
using OnlineSOs.Misc.Systems;
using Types.Entities.Systems;

namespace OnlineSOs.AuthorizationTransitions
{
    public interface IProgrammingAgnosticTransition
    {
        AuthorizationType GetNextAuthorization(AuthorizationType currentAuthorization,
            KeyGroupType keyGroupType);

        bool CanChangeAuthorization(AuthorizationType newAuthorization);
    }
}
