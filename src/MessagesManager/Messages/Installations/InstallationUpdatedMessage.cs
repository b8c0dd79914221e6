/*
 * Carries one IInstallation reference given to the constructor.
 */
using Interfaces.Managers;
using Interfaces.Entities.Installation;

namespace MessagesManager.Messages.Installations
{
    public class InstallationUpdatedMessage : IMessageBase
    {
        #region"Atributos"
        private IInstallation _Installation;
        #endregion
        #region"Constuctores"
        public InstallationUpdatedMessage(IInstallation installation)
        {
            _Installation = installation;
        }
        #endregion
        #region"Propiedades"
        /// <summary>
        /// The public setter lets any holder replace the reference after construction; neither the
        /// setter nor the constructor checks for null.
        /// </summary>
        public IInstallation Installation
        {
            get { return _Installation; }
            set { _Installation = value; }
        }
        #endregion
    }
}
