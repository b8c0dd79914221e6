/*
 * Carries one string, which is read-only once the constructor has run.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Dialogs
{
    public class ShowConfirmOperationDialogViewMessage : IMessageBase
    {
        #region Atributos
        private string _ConfirmationWord = "";
        #endregion Atributos
        #region Constructores
        public ShowConfirmOperationDialogViewMessage(string confirmationWord)
        {
            // The only constructor always overwrites the field initialiser, so ConfirmationWord is
            // exactly the argument, null included, with no trimming or validation.
            _ConfirmationWord = confirmationWord;
        }
        #endregion Constructores
        #region Propiedades
        public string ConfirmationWord
        {
            get { return _ConfirmationWord; }
        }
        #endregion


    }


}
