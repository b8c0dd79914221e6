/*
 * Carries a single ViewType that is fixed at construction and exposed read-only, so it cannot
 * change after the message is created.
 */
using Interfaces.Managers;
using Types.Views;

namespace MessagesManager.Messages.Dialogs
{
    public class CloseViewMessage : IMessageBase
    {
        #region Atributos
        private ViewType _ViewType;
        #endregion Atributos
        #region Constructores
        public CloseViewMessage(ViewType viewType)
        {
            _ViewType = viewType;
        }
        #endregion
        #region Propiedades
        public ViewType ViewType
        {
            get { return _ViewType; }
        }
        #endregion
    }
}
