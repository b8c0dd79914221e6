/*
 * Parameterless message with no data; its type alone is the signal.
 */
using Interfaces.Managers;

namespace Messages.ViewManager.ProgressBar
{
    public class HideIndeterministicProgressBarViewMessage : IMessageBase
    {
        public HideIndeterministicProgressBarViewMessage()
        { }
    }
}
