/*
 * Carries one boolean, which is read-only after construction.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Dialogs
{
    public class ConfirmOperationDialogResultMessage : IMessageBase
    {
        #region Atributos
        private bool _Confirmed;
        #endregion Atributos
        #region Constructores
        /// <summary>
        /// The argument is named accepted but is stored as Confirmed; true and false pass through
        /// unchanged.
        /// </summary>
        public ConfirmOperationDialogResultMessage(bool accepted)
        {
            _Confirmed = accepted;
        }
        #endregion
        #region Propiedades
        public bool Confirmed
        {
            get { return _Confirmed; }
        }
        #endregion

    }
}
