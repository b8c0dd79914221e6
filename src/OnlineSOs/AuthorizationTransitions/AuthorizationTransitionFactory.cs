/*
 * Picks the cycle rules for a system type: Generic and DCS share the all-states cycle, CliqGo gets
 * its own, and any other value throws ArgumentOutOfRangeException. Each call returns a new
 * instance.
 */
namespace OnlineSOs.AuthorizationTransitions
{
    public class AuthorizationTransitionFactory: IAuthorizationTransitionFactory
    {
        public IProgrammingAgnosticTransition Create(Types.Entities.Systems.SystemType systemType)
        {
            switch (systemType)
            {
                case Types.Entities.Systems.SystemType.Generic:
                case Types.Entities.Systems.SystemType.DCS:
                    return new AllStatesTransition();
                case Types.Entities.Systems.SystemType.CliqGo:
                    return new CliqGoTransition();
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(systemType), systemType, null);
            }
        }
    }
}
