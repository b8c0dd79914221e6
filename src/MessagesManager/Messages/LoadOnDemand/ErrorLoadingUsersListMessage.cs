/*
 * Carries nothing beyond its own type; the parameterless constructor is the only member and leaves
 * nothing to set.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.LoadOnDemand
{
    public class ErrorLoadingUsersListMessage : IMessageBase
    {
        #region Construction

        public ErrorLoadingUsersListMessage()
        {
            
        }

        #endregion
    }
}
