/*
 * Sends authorization-transition questions to one of two injected rule sets, chosen by the key
 * group type. Both public methods run the same switch: NormalKey goes to the normal rules,
 * DynamicKey to the dynamic rules, and anything else throws before any rule set is called. A
 * private static helper then forwards every argument unchanged to the chosen rule set. The only
 * state is the two references set in the constructor, so calls can come in any order.
 */
using System;
using OnlineSOs.Misc.Systems;
using Types.Entities.Systems;

namespace OnlineSOs.AuthorizationTransitions
{
    /// <summary>
    /// Passes each call to the dynamic or normal key rules, chosen by key kind.
    /// </summary>
    public class ProgrammingAwareTransition: IAuthorizationTransition, IAuthorizationTransitionValidator
    {
        /// <summary>
        /// Rule set for DynamicKey groups; assigned once in the constructor and never replaced.
        /// </summary>
        private readonly IAuthorizationTransition _dynamicKeyTransition;
        /// <summary>
        /// Rule set for NormalKey groups; assigned once in the constructor and never replaced.
        /// </summary>
        private readonly IAuthorizationTransition _normalKeyTransition;

        /// <summary>
        /// Neither argument is checked here, so a null rule set only shows up as a failure when a
        /// call is routed to it.
        /// </summary>
        public ProgrammingAwareTransition(IAuthorizationTransition dynamicKeyTransition, 
            IAuthorizationTransition normalKeyTransition)
        {
            _dynamicKeyTransition = dynamicKeyTransition;
            _normalKeyTransition = normalKeyTransition;
        }

        public bool CanChangeAuthorization(AuthorizationType currentAuthorization, AuthorizationType newAuthorization, bool keyProgrammed, 
            bool cylinderSideProgrammed, bool isCylinderExported, KeyGroupType keyGroupType)
        {
            // Any other key kind throws ArgumentException.
            IAuthorizationTransition transition;
            switch (keyGroupType)
            {
                case KeyGroupType.NormalKey:
                    transition = _normalKeyTransition;
                    break;
                case KeyGroupType.DynamicKey:
                    transition = _dynamicKeyTransition;
                    break;
                default:
                    throw new ArgumentException(NotSupportedKeyGroupType(keyGroupType));
            }

            // keyGroupType is forwarded too, so the chosen rule set sees the same context as the
            // caller; this class adds no rule of its own.
            return CanChangeAuthorization(currentAuthorization, newAuthorization, keyProgrammed, 
                cylinderSideProgrammed, isCylinderExported, keyGroupType, transition);
        }

        private static bool CanChangeAuthorization(AuthorizationType currentAuthorization,
            AuthorizationType newAuthorization, bool keyProgrammed, 
            bool cylinderSideProgrammed, bool isCylinderExported, KeyGroupType keyGroupType, IAuthorizationTransitionValidator transition)
        {
            return transition.CanChangeAuthorization(
                currentAuthorization,
                newAuthorization,
                keyProgrammed,
                cylinderSideProgrammed,
                isCylinderExported,
                keyGroupType);
        }

        public AuthorizationType GetNextAuthorization(AuthorizationType currentAuthorization, bool keyProgrammed, 
            bool cylinderSideProgrammed, bool isCylinderExported, KeyGroupType keyGroupType)
        {
            IAuthorizationTransition transition;
            // Same mapping as in CanChangeAuthorization; a new key kind must be added to both
            // switches or it throws here.
            switch (keyGroupType)
            {
                case KeyGroupType.NormalKey:
                    transition = _normalKeyTransition;
                    break;
                case KeyGroupType.DynamicKey:
                    transition = _dynamicKeyTransition;
                    break;
                default:
                    throw new ArgumentException(NotSupportedKeyGroupType(keyGroupType));
            }

            return GetNextAuthorization(currentAuthorization,
                keyProgrammed,
                cylinderSideProgrammed,
                isCylinderExported,
                keyGroupType,
                transition);
        }

        private static AuthorizationType GetNextAuthorization(AuthorizationType currentAuthorization, bool keyProgrammed, 
            bool cylinderSideProgrammed, bool isCylinderExported, KeyGroupType keyGroupType, IAuthorizationTransition transition)
        {
            return transition.GetNextAuthorization(currentAuthorization,
                keyProgrammed,
                cylinderSideProgrammed,
                isCylinderExported,
                keyGroupType);
        }

        /// <summary>
        /// Builds the message for both switches; interpolating an enum gives its member name, or
        /// its number if the value is not defined.
        /// </summary>
        private static string NotSupportedKeyGroupType(KeyGroupType keyGroupType) => 
            $"Not supported key group type: {keyGroupType}";
    }
}
