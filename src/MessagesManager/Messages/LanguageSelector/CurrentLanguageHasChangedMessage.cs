/*
 * Carries no data; receiving an instance of this type is the whole signal.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.LanguageSelector
{
    public class CurrentLanguageHasChangedMessage : IMessageBase
    {
        #region Construction

        public CurrentLanguageHasChangedMessage()
        {

        }

        #endregion
    }
}
