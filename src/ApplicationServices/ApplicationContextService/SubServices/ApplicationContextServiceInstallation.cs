using System.ComponentModel;
using Interfaces.Entities.Installation;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Interfaces.Services.Functionality;
using Types.General;
using Utilities;

namespace ApplicationServices.ApplicationContextService.SubServices
{
    /// <summary>
    /// Holds the installation the session works on, its rights and the program type chosen at sign-in.
    /// </summary>
    public class ApplicationContextServiceInstallation : PropertyChangedNotifierSource, IApplicationContextServiceInstallation
    {
        private InstallationType _ProgramType;
        private IInstallation _CurrentInstallation;
        private IInstallationRights _CurrentInstallationRights;

        /// <summary>
        /// The type of the current installation; the default value while none is set.
        /// </summary>
        public InstallationType InstallationType => _CurrentInstallation?.InstallationType ?? default(InstallationType);

        public InstallationType ProgramType
        {
            get { return _ProgramType; }
            set { _ProgramType = value; Changed("ProgramType"); }
        }

        public IInstallation CurrentInstallation
        {
            get { return _CurrentInstallation; }
            set
            {
                _CurrentInstallation = value;
                Changed("CurrentInstallation");
                Changed("InstallationType");
            }
        }

        public IInstallationRights CurrentInstallationRights
        {
            get { return _CurrentInstallationRights; }
            set { _CurrentInstallationRights = value; Changed("CurrentInstallationRights"); }
        }

        event PropertyChangedEventHandler IApplicationContextServiceInstallation.OnChanged
        {
            add { base.PropertyChanged += value; }
            remove { base.PropertyChanged -= value; }
        }
    }
}
