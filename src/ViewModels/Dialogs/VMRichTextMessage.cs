using System.Windows.Input;
using Commands;
using Interfaces.Managers;
using MessagesManager.Messages.Dialogs;
using ParametersManager.Parameters.Dialogs;
using Types.Views;
using ViewModels.Base;

namespace ViewModels.Dialogs
{
    /// <summary>
    /// View model of the message dialog with a link: shows the caption, the texts and the link
    /// that the rich text dialog parameter holds when it is made (the outdated version notice puts
    /// a header, a body, a footer and the link's text in it).
    /// </summary>
    public class VMRichTextMessage : VMBase
    {
        public VMRichTextMessage(IMessageManager messageManager, IParameterManager parameterManager)
        {
            CmdClose = RelayCommand.CreateFrom(() => messageManager.Send(new CloseViewMessage(ViewType.RichTextMessageDialogView)));
            if (parameterManager.ExistsParameter<RichTextMessageDialogParameter>())
            {
                var dialog = parameterManager.GetParameter<RichTextMessageDialogParameter>();
                Caption = dialog.Caption;
                Text = dialog.Text;
                URL = dialog.URL;
                Text1 = dialog.Text1;
                Text2 = dialog.Text2;
                Text3 = dialog.Text3;
            }
        }

        public string Caption { get; }

        public string Text { get; }

        public string URL { get; }

        public string Text1 { get; }

        public string Text2 { get; }

        /// <summary>
        /// The text of the link.
        /// </summary>
        public string Text3 { get; }

        public ICommand CmdClose { get; }
    }
}
