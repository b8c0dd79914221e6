using System;
using System.Windows.Input;
using Interfaces.Dialogs;
using Interfaces.Services.IO.LanguagesService;
using Types.Dialogs;

namespace ViewModels
{
    /// <summary>
    /// Runs the inner command only once the user has confirmed the request.
    /// </summary>
    public class CommandWithUserConfirmation : ICommand
    {
        private readonly ICommand _inner;
        private readonly UiUserRequestConfirmation _confirmation;

        public CommandWithUserConfirmation(ICommand inner, UiUserRequestConfirmation confirmation)
        {
            _inner = inner;
            _confirmation = confirmation;
        }

        public event EventHandler CanExecuteChanged
        {
            add { _inner.CanExecuteChanged += value; }
            remove { _inner.CanExecuteChanged -= value; }
        }

        public bool CanExecute(object parameter) => _inner.CanExecute(parameter);

        public void Execute(object parameter)
        {
            if (_confirmation.Confirm())
            {
                _inner.Execute(parameter);
            }
        }
    }

    /// <summary>
    /// Asks the user the request's confirmation question; yes confirms.
    /// </summary>
    public class UiUserRequestConfirmation
    {
        private readonly IMessageDialog _messageDialog;
        private readonly IRequestTranslations _translations;

        public UiUserRequestConfirmation(IMessageDialog messageDialog, IRequestTranslations translations)
        {
            _messageDialog = messageDialog;
            _translations = translations;
        }

        public bool Confirm() => _messageDialog.ShowQuestion_Yes_No(_translations.GetRequestConfirmation()) == MessageDialogButtonType.Yes;
    }
}
