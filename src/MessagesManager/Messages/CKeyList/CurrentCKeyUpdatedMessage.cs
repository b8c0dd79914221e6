/*
 * Carries a key typed only as object, so receivers must cast CKey themselves, plus a flag that
 * defaults to false when the caller omits it.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.CKeyList
{
    public class CurrentCKeyUpdatedMessage : IMessageBase
    {
        private object _CKey;
        private bool _CLIQConnectChanged;

        public object CKey { get => _CKey; set => _CKey = value; }
        public bool CLIQConnectChanged { get => _CLIQConnectChanged; set => _CLIQConnectChanged = value; }

        public CurrentCKeyUpdatedMessage(object cKey, bool cliqConnectChanged = false)
        {
            _CKey = cKey;
            _CLIQConnectChanged = cliqConnectChanged;
        }
    }
}
