/*
 * Carries no data; the parameterless constructor builds it and the message type is the signal.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.PDList
{
    public class SetAsNotDeletedMessage : IMessageBase
    {
        #region Construction

        public SetAsNotDeletedMessage()
        {

        }

        #endregion
    }
}
