using Interfaces.Managers;

namespace Messages.Systems
{
    /// <summary>
    /// Parameterless message with no data; receiving its type is the signal.
    /// </summary>
    public class RefreshSystemListAfterRestoreBackupMessage : IMessageBase
    {
        public RefreshSystemListAfterRestoreBackupMessage()
        {
        }
    }
}
