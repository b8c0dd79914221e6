/*
 * Empty message: it carries nothing, and only its type is meaningful.
 */
using Interfaces.Managers;

namespace Messages.ViewManager.ProgressBar
{
    public class ShowIndeterministicProgressBarViewMessage : IMessageBase
    {
        public ShowIndeterministicProgressBarViewMessage()
        { }
    }
}
