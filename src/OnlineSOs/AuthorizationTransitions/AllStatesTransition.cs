/*
 * Gives the authorization that follows the current one for a key group by stepping through a fixed
 * cycle for each group, and allows every target authorization.
 */
using System;
using System.Collections.Generic;
using OnlineSOs.Misc.Systems;
using Types.Entities.Systems;

namespace OnlineSOs.AuthorizationTransitions
{
    public class AllStatesTransition : IProgrammingAgnosticTransition
    {
        /// <summary>
        /// Cycle order per key group: dynamic keys go NotAuthorized, CylinderOnly, Full and back to
        /// NotAuthorized, while normal keys switch between Full and NotAuthorized.
        /// </summary>
        private readonly IReadOnlyDictionary<KeyGroupType, AuthorizationType[]> _states =
            new Dictionary<KeyGroupType, AuthorizationType[]>
            {
                {
                    KeyGroupType.DynamicKey, new[]
                    {
                        AuthorizationType.NotAuthorized,
                        AuthorizationType.CylinderOnly,
                        AuthorizationType.Full
                    }
                },
                {
                    KeyGroupType.NormalKey, new[]
                    {
                        AuthorizationType.Full,
                        AuthorizationType.NotAuthorized
                    }
                }
            };

        public AuthorizationType GetNextAuthorization(AuthorizationType currentAuthorization, 
            KeyGroupType keyGroupType)
        {
            // A key group type missing from this table makes the indexer throw
            // KeyNotFoundException.
            var states = _states[keyGroupType];
            var idx = Array.IndexOf(states, currentAuthorization);
            // A value not in the group's cycle, such as CylinderOnly for a normal key, comes back
            // unchanged.
            if (idx < 0)
                return currentAuthorization;

            // The modulo wraps the last entry to the first: for a dynamic key Full is index 2, and
            // (2 + 1) % 3 is 0, which gives NotAuthorized.
            var nextIdx = (idx + 1) % states.Length;
            return states[nextIdx];
        }

        public bool CanChangeAuthorization(AuthorizationType newAuthorization)
        {
            return true;
        }
    }
}
