/*
 * No state and one empty constructor, so nothing but the message's type reaches the receiver.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.LoadOnDemand
{
    public class ErrorLoadingSystemsListMessage : IMessageBase
    {
        #region Construction

        public ErrorLoadingSystemsListMessage()
        {
            
        }

        #endregion
    }
}
