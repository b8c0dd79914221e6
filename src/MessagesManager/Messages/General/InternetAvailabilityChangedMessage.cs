/*
 * Carries one boolean availability flag, which the constructor sets.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class InternetAvailabilityChangedMessage : IMessageBase
    {
        #region "Variables"
        private bool _IsInternetAvailable;
        #endregion
        #region "Constructores"
        public InternetAvailabilityChangedMessage(bool isInternetAvailable)
        {
            _IsInternetAvailable = isInternetAvailable;
        }
        #endregion
        #region "Propiedades"
        /// <summary>
        /// Because of the public setter, the flag a receiver reads equals the constructor value
        /// only if no code has assigned it since.
        /// </summary>
        public bool IsInternetAvailable
        {
            get { return _IsInternetAvailable; }
            set { _IsInternetAvailable = value; }
        }
        #endregion

    }


}
