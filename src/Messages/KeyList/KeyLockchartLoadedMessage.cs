using Interfaces.Managers;

namespace Messages.KeyList
{
    /// <summary>
    /// Parameterless, data-free message whose type is the only information it carries.
    /// </summary>
    public class KeyLockchartLoadedMessage : IMessageBase
    {
        public KeyLockchartLoadedMessage()
        { }
    }
}
