/*
 * Holds no state; a receiver learns everything from the message type, built through the empty
 * constructor.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.OverdueKey
{
    public class OverdueKeysHasChangedMessage : IMessageBase
    {
        #region Construction

        public OverdueKeysHasChangedMessage()
        {

        }

        #endregion
    }
}
