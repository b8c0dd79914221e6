/*
 * Bundles what creating an installation needs: the installation itself, a user, a reseller and the
 * rights items to grant. Each property stores and returns its backing field, and all four start
 * null.
 */
using System.Collections.ObjectModel;
using Interfaces.Entities.AdminTool;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsCreateInstallation
    {
        private IInstallation _Installation;
        private IUser _User;
        /// <summary>
        /// ObservableCollection raises CollectionChanged when items are added or removed. The
        /// setter, however, replaces the whole collection reference, and no event reports that
        /// swap.
        /// </summary>
        private ObservableCollection<IInstallationRightsItem> _InstallationRights;
        private IReseller _Reseller;

        public IReseller Reseller
        {
            get
            {
                return _Reseller;
            }
            set
            {
                _Reseller = value;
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
        public IUser User
        {
            get
            {
                return _User;
            }
            set
            {
                _User = value;
            }
        }
        public ObservableCollection<IInstallationRightsItem> InstallationRights
        {
            get
            {
                return _InstallationRights;
            }
            set
            {
                _InstallationRights = value;
            }
        }
    }
}
