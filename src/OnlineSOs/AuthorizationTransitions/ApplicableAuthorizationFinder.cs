/*
 * Works out which authorization a requested history leads to by replaying each requested value in
 * order against a validator, and passes validation calls straight through to that same validator.
 * Each step is checked from the result so far, not from the starting value, so an earlier accepted
 * change can make a later one valid or invalid.
 */
using OnlineSOs.Misc.Systems;
using Optional;
using Types.Entities.Systems;

namespace OnlineSOs.AuthorizationTransitions
{
    public class ApplicableAuthorizationFinder : IApplicableAuthorizationFinder, IAuthorizationTransitionValidator
    {
        private readonly IAuthorizationTransitionValidator _validator;

        public ApplicableAuthorizationFinder(IAuthorizationTransitionValidator validator)
        {
            _validator = validator;
        }

        public Option<AuthorizationType> GetApplicableChange(System.Collections.Generic.IReadOnlyCollection<AuthorizationType> history,
            AuthorizationType currentAuthorization, 
            bool isKeyProgrammed, 
            bool isCylinderSideProgrammed, 
            bool isCylinderExported,
            KeyGroupType keyGroupType)
        {
            // Fixes the programming state, export flag and key group for every check, so only the
            // from and to values vary along the history.
            bool ChangeValid(AuthorizationType from, AuthorizationType to) =>
                _validator.CanChangeAuthorization(from, 
                    to, 
                    isKeyProgrammed, 
                    isCylinderSideProgrammed, 
                    isCylinderExported, 
                    keyGroupType);

            var resultAuthorization = currentAuthorization;
            foreach (var authorization in history)
            {
                // A rejected entry is skipped, and the result stays where it was for the next
                // entry.
                if (ChangeValid(resultAuthorization, authorization))
                    resultAuthorization = authorization;
            }

            // Returns None when the history is empty, when no entry is accepted, or when the
            // accepted changes end back at the starting value.
            return resultAuthorization != currentAuthorization
                ? resultAuthorization.Some()
                : Option.None<AuthorizationType>();
        }

        public bool CanChangeAuthorization(
            AuthorizationType currentAuthorization,
            AuthorizationType newAuthorization,
            bool keyProgrammed,
            bool cylinderSideProgrammed,
            bool isCylinderExported,
            KeyGroupType keyGroupType)
        {
            return _validator.CanChangeAuthorization(currentAuthorization, 
                newAuthorization, 
                keyProgrammed, 
                cylinderSideProgrammed, 
                isCylinderExported, 
                keyGroupType);
        }
    }
}
