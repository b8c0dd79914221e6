/*
 * Parameterless message with no data; receiving its type is the whole signal.
 */
using Interfaces.Entities.General;
using Interfaces.Managers;

namespace Messages.LoadOnDemand
{
    public class ErrorLoadingKeyListMessage : IMessageBase
    {
		public ErrorLoadingKeyListMessage()
		{
		}
    }
}
