/*
 * Carries a single IContextOption reference, stored at construction and exposed read-only; it
 * holds no system context or other data.
 */
#region Using directives

using Interfaces.Managers;
using Interfaces.UI.ContextOptions;

#endregion

namespace MessagesManager.Messages.Main
{
    public class GeneralMenuOptionChangedMessage : IMessageBase
    {
        #region Properties

        private IContextOption _ContextOption;
        public IContextOption ContextOption => _ContextOption;
        #endregion

        #region Construction

        public GeneralMenuOptionChangedMessage(IContextOption contextOption)
        {
            _ContextOption = contextOption;
        }

        #endregion
    }
}
