/*
 * Pairs an IInstallation with a UIBehaviour mode in one IMessageBase message. Both values come in
 * through the constructor and can be read or replaced through the Installation and Mode
 * properties.
 */
namespace MessagesManager.Messages.AdminTool
{
    using Interfaces.Entities.Installation;
    using Interfaces.Managers;
    using Types.General;

    public class ShowSimpleInstallationCardInListMessage : IMessageBase
    {
        #region Private fields

        private IInstallation _Installation;
        private UIBehaviour   _Mode;

        #endregion
        public ShowSimpleInstallationCardInListMessage(IInstallation installation, UIBehaviour mode)
        {
            _Installation = installation;
            _Mode = mode;
        }


        #region Public properties

        public IInstallation Installation
        {
            get { return _Installation;}
            set { _Installation = value; }
        }

        /// <summary>
        /// Mode holds whatever UIBehaviour value the sender passed. Nothing here restricts or
        /// checks it, so receivers must handle any value of that type.
        /// </summary>
        public UIBehaviour Mode
        {
            get { return _Mode;}
            set { _Mode = value; }
        }

        #endregion

    }
}
