/*
 * Both values come from the constructor, and processCanceled defaults to false, so a plain close
 * request reports no cancellation. Both properties keep public setters.
 */
using Interfaces.Managers;

namespace Messages.Systems
{
    /// <summary>
    /// Asks for the backup restore list view to close for the given CYMENEX.
    /// </summary>
    public class CloseBackupRedstoreListViewMessage : IMessageBase
    {
        /// <summary>
        /// Stored as passed, with no check for null or empty.
        /// </summary>
        private string _CYMENEX;
        private bool _ProcessCanceled;

        public CloseBackupRedstoreListViewMessage(string cymenex, bool processCanceled = false)
        {
            _CYMENEX = cymenex;
            _ProcessCanceled = processCanceled;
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

        public bool ProcessCanceled
        {
            get
            {
                return _ProcessCanceled;
            }

            set
            {
                _ProcessCanceled = value;
            }
        }
    }
}
