/*
 * Holds no data at all; receivers react to the type of the message, and the empty constructor is
 * its only member.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.LoadOnDemand
{
    public class ErrorLoadingInstallationsListMessage : IMessageBase
    {
        #region Construction

        public ErrorLoadingInstallationsListMessage()
        {
            
        }

        #endregion
    }
}
