/*
 * Carries a language string, stored unchecked by the constructor; the Language property keeps a
 * public setter, so the value can be replaced after construction.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.LanguageSelector
{
    public class DefaultLanguageForCurrentUserHasChangedMessage : IMessageBase
    {
        #region Properties

        private string _Language;
        public string Language { get => _Language; set => _Language = value; }
        #endregion

        #region Construction

        public DefaultLanguageForCurrentUserHasChangedMessage(string language)
        {
            _Language = language;
        }

        #endregion
    }
}
