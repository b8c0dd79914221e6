/*
 * Returns, for a system type, transition rules that take no programming flags.
 */
using Types.Entities.Systems;

namespace OnlineSOs.AuthorizationTransitions
{
    public interface IAuthorizationTransitionFactory
    {
        IProgrammingAgnosticTransition Create(SystemType systemType);
    }
}
