/*
 * Decides the next authorization for a dynamic key and validates a requested change, taking into
 * account whether the key, the cylinder side, or both are already programmed. Unprogrammed pairs
 * follow the wrapped inner cycle, while programmed ones are limited to the two switch tables
 * below. Every candidate from a table must still pass the inner rules and the rule that blocks
 * Full for exported cylinders unless extensions may get full access.
 */
using OnlineSOs.Misc.Systems;
using Optional.Collections;
using System.Collections.Generic;
using Types.Entities.Systems;

namespace OnlineSOs.AuthorizationTransitions
{
    public class DynamicKeyProgrammingAwareTransition: IAuthorizationTransition, IAuthorizationTransitionValidator
    {
        private readonly IProgrammingAgnosticTransition _innerTransition;
        /// <summary>
        /// When false, Full is refused for any exported cylinder, both as a computed next value
        /// from a table and as a requested target.
        /// </summary>
        private readonly bool _allowFullAccessForExtensions;

        public DynamicKeyProgrammingAwareTransition(IProgrammingAgnosticTransition innerTransition, 
            bool allowFullAccessForExtensions)
        {
            _innerTransition = innerTransition;
            _allowFullAccessForExtensions = allowFullAccessForExtensions;
        }

        /// <summary>
        /// Used when only the cylinder side is programmed: the authorization may only switch
        /// between Full and CylinderOnly.
        /// </summary>
        private static readonly IReadOnlyDictionary<AuthorizationType, AuthorizationType>
            CylinderProgrammedAllowedTransitions
                = new Dictionary<AuthorizationType, AuthorizationType>
                {
                    {AuthorizationType.Full, AuthorizationType.CylinderOnly},
                    {AuthorizationType.CylinderOnly, AuthorizationType.Full}
                };

        /// <summary>
        /// Used when only the key is programmed: the authorization may only switch between
        /// NotAuthorized and CylinderOnly.
        /// </summary>
        private static readonly IReadOnlyDictionary<AuthorizationType, AuthorizationType>
            KeyProgrammedAllowedTransitions
                = new Dictionary<AuthorizationType, AuthorizationType>
                {
                    {AuthorizationType.NotAuthorized, AuthorizationType.CylinderOnly},
                    {AuthorizationType.CylinderOnly, AuthorizationType.NotAuthorized}
                };

        public AuthorizationType GetNextAuthorization(AuthorizationType currentAuthorization, 
            bool keyProgrammed, 
            bool cylinderSideProgrammed, 
            bool isCylinderExported,
            KeyGroupType keyGroupType)
        {
            // With both sides programmed the authorization is frozen, so the only change
            // CanChangeAuthorization then accepts is to the current value itself.
            if (cylinderSideProgrammed & keyProgrammed)
                return currentAuthorization;

            if (cylinderSideProgrammed)
                return NextAllowedAuthorization(
                    CylinderProgrammedAllowedTransitions, 
                    currentAuthorization, 
                    isCylinderExported);

            // Neither side is programmed: the inner cycle decides alone, without the export check.
            if (!keyProgrammed)
                return _innerTransition.GetNextAuthorization(currentAuthorization, keyGroupType);

            return NextAllowedAuthorization(KeyProgrammedAllowedTransitions, currentAuthorization, isCylinderExported);
        }

        public bool CanChangeAuthorization(AuthorizationType currentAuthorization, 
            AuthorizationType newAuthorization, 
            bool keyProgrammed, 
            bool cylinderSideProgrammed, 
            bool isCylinderExported,
            KeyGroupType keyGroupType)
        {
            // This check runs first, so Full is refused for an exported cylinder even when nothing
            // is programmed.
            if (!ChangeToFullAllowed(newAuthorization, isCylinderExported))
                    return false;

            var authorizationMatching = GetNextAuthorization(currentAuthorization, 
                    keyProgrammed, 
                    cylinderSideProgrammed, 
                    isCylinderExported, keyGroupType) == newAuthorization;

            // With nothing programmed, any target the inner rules allow is accepted, not only the
            // next one; otherwise the target must equal the computed next value. For example, with
            // the key programmed, current NotAuthorized and target CylinderOnly, the target
            // matches the table and passes if the inner rules allow it.
            return ((!keyProgrammed && !cylinderSideProgrammed) || authorizationMatching) 
                   && _innerTransition.CanChangeAuthorization(newAuthorization);
        }

        private bool ChangeToFullAllowed(AuthorizationType newAuthorization, bool isCylinderExported)
        {
            if (newAuthorization == AuthorizationType.Full 
                && isCylinderExported 
                && !_allowFullAccessForExtensions)
                return false;

            return true;
        }

        private AuthorizationType NextAllowedAuthorization(IReadOnlyDictionary<AuthorizationType, AuthorizationType> dictionary, AuthorizationType currentAuthorization, bool isCylinderExported)
        {
            // A value missing from the table maps to itself, so NotAuthorized with only the
            // cylinder side programmed stays NotAuthorized.
            var transition = dictionary.GetValueOrNone(currentAuthorization).ValueOr(currentAuthorization);

            if (!ChangeToFullAllowed(transition, isCylinderExported))
                return currentAuthorization;

            // With CliqGo inner rules, CylinderOnly for a programmed key cannot drop to
            // NotAuthorized, so it stays CylinderOnly.
            if (!_innerTransition.CanChangeAuthorization(transition))
                return currentAuthorization;

            return transition;
        }
    }
}
