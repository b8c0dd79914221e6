using Interfaces.Managers;
using Types.Views;

namespace ViewModels.Dialogs
{
    /// <summary>
    /// View model of the message dialog whose text holds links.
    /// </summary>
    public class VMRichTextMessage : VMMessage
    {
        public VMRichTextMessage(IMessageManager messageManager) : base(messageManager)
        {
        }
    }
}
