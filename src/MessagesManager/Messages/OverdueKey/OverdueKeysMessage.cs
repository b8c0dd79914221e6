/*
 * An empty message type: no fields and one parameterless constructor, so only the type is
 * conveyed.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.OverdueKey
{
    public class OverdueKeysMessage : IMessageBase
    {
        #region Construction

        public OverdueKeysMessage()
        {

        }

        #endregion
    }
}
