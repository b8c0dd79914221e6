using Interfaces.Managers;

namespace Messages.Systems
{
    /// <summary>
    /// Carries the CYMENEX of the system whose backup restore was cancelled.
    /// </summary>
    public class CancelRestoreSystemBackupMessage : IMessageBase
    {
        private string _CYMENEX;

        public CancelRestoreSystemBackupMessage(string cymenex)
        {
            _CYMENEX = cymenex;
        }

        public string CYMENEX
        {
            get
            {
                return _CYMENEX;
            }

            set
            {
                _CYMENEX = value;
            }
        }
    }
}
