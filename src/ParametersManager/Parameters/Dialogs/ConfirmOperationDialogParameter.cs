/*
 * Holds one confirmation word in a BaseParameter; the word is set once by the constructor and can
 * only be read afterwards.
 */
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Dialogs
{
    public class ConfirmOperationDialogParameter : BaseParameter
    {
        private string _ConfirmationWord;

        public ConfirmOperationDialogParameter(string confirmationWord)
        {
            _ConfirmationWord = confirmationWord;
        }

        public string ConfirmationWord { get { return _ConfirmationWord; } }

    }
}
