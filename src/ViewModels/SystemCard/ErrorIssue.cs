using System;
using System.Collections.Generic;
using Interfaces.Communication;
using Interfaces.Dialogs;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// An issue shown as an error dialog with its messages, one a line.
    /// </summary>
    public class ErrorIssue : IRequestIssue
    {
        private readonly IMessageDialog _messageDialog;
        private readonly IEnumerable<string> _messages;

        public ErrorIssue(IMessageDialog messageDialog, IEnumerable<string> messages)
        {
            _messageDialog = messageDialog;
            _messages = messages;
        }

        public void Show() => _messageDialog.ShowError(string.Join(Environment.NewLine, _messages));
    }
}
