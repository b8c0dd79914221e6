/*
 * Carries no data; its type is the entire message and the empty constructor is its only member.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.OverdueKey
{
    public class LoadOverdueKeysMessage : IMessageBase
    {
        #region Construction

        public LoadOverdueKeysMessage()
        {

        }

        #endregion
    }
}
