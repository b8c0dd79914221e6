using System;
using Interfaces.ClassFactory;
using Interfaces.Entities.AuditEvents;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Interfaces.UI.CKeyList;
using Interfaces.UI.CylinderList;
using Interfaces.UI.KeyList;

namespace ApplicationContextService.SubServices
{
    /// <summary>
    /// The items selected in the lists, shared by the frames of the session.
    /// </summary>
    public class ApplicationContextServiceSelectedListItems : IApplicationContextServiceSelectedListItems
    {
        public ApplicationContextServiceSelectedListItems(IClassFactory classFactory)
        {
        }

        public IInstallation SelectedInstallation { get; set; }
        public IUser SelectedUser { get; set; }
        public IAAKey SelectedAAKey { get; set; }
        public ISystem SelectedSystem { get; set; }
        public IDownloader SelectedDownloader { get; set; }
        public IKeyListItem SelectedKeyGo { get; set; }
        public Int32? LastSelectedKeyGoPosition { get; set; }
        public IKeyListItemMultiLevel SelectedKey { get; set; }
        public Int32? LastSelectedKeyPosition { get; set; }
        public ICylinderListItem SelectedCylinder { get; set; }
        public Int32? LastSelectedCylinderPosition { get; set; }
        public ICKeyListItem SelectedCKey { get; set; }
        public IFirmwareListItemMultiLevel SelectedFirmware { get; set; }
        public IElectronicProductListItemMultiLevel SelectedElectronicProduct { get; set; }
        public IAuditEvent SelectedAuditEvent { get; set; }
        public IBootloaderListItemMultiLevel SelectedBootloader { get; set; }
        public IRemotePDListItemMultiLevel SelectedRemotePD { get; set; }

        /// <summary>
        /// Clears every selection made inside a system; installation, user, AA key, downloader,
        /// firmware, electronic product, bootloader and remote PD selections are not system elements.
        /// </summary>
        public void ClearSelectedSystemElements()
        {
            SelectedSystem = null;
            SelectedKeyGo = null;
            LastSelectedKeyGoPosition = null;
            SelectedKey = null;
            LastSelectedKeyPosition = null;
            SelectedCylinder = null;
            LastSelectedCylinderPosition = null;
            SelectedCKey = null;
            SelectedAuditEvent = null;
        }
    }
}
