using Interfaces.Managers;

namespace Messages.RestoreBackup
{
    /// <summary>
    /// Empty message: it carries nothing, and only its type matters.
    /// </summary>
    public class RestoreBackupLoadedMessage : IMessageBase
    {
        public RestoreBackupLoadedMessage()
        {
        }
    }
}
