/*
 * Describes which installation card to show: the installation, a UIBehaviour mode and the
 * installations selected in a list. One constructor is empty, so properties are set afterwards;
 * the other fills Installation and Mode directly.
 */
using System.Collections.ObjectModel;
using Interfaces.Entities.Installation;
using Types.General;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsShowInstallationCard
    {
        private ObservableCollection<object> _SelectedInstallations;
        private IInstallation _Installation;
        private UIBehaviour _Mode;

        /// <summary>
        /// Leaves all three fields at their defaults: null references and Mode's default value.
        /// </summary>
        public CmdParamsShowInstallationCard()
        {
        }

        /// <summary>
        /// Sets only the installation and the mode here; SelectedInstallations stays null and the
        /// selected items arrive later through the property.
        /// </summary>
        public CmdParamsShowInstallationCard(IInstallation installation, UIBehaviour mode)
        {
            _Installation = installation;
            _Mode = mode;
        }

        public ObservableCollection<object> SelectedInstallations
        {
            get
            {
                return _SelectedInstallations;
            }
            set
            {
                _SelectedInstallations = value;
            }
        }
        public IInstallation Installation
        {
            get
            {
                return _Installation;
            }
            set
            {
                _Installation = value;
            }
        }
        public UIBehaviour Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }
    }
}
