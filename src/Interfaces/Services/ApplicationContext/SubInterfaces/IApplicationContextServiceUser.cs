/*
 * Tracks user authentication: the attempt limit and counts, the authentication state, the
 * authenticated user and that user's rights, plus a change event.
 */
using Interfaces.Entities.Installation;
using Interfaces.Services.Users;
using System;
using System.ComponentModel;
using Types.Services.UserAuthentication;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceUser
    {
        Int32 MaximumAttempts { get; set; }
        /// <summary>
        /// AttemptsDone and AttemptsLeft have no setters, so only the implementation can change
        /// them; callers can only set MaximumAttempts.
        /// </summary>
        Int32 AttemptsDone { get; }
        Int32 AttemptsLeft { get; }

        Boolean IsAuthenticated { get; }
        UserAuthenticationState UserAuthenticationState { get; set; }
        IUser AuthenticatedUser { get; set; }

        event PropertyChangedEventHandler OnChanged;

        IUserRightItems UserRights { get; set; }
    }
}
