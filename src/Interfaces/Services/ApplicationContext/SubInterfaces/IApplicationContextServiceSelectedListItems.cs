/*
 * Tracks the item currently selected in each of the application's lists, from installations and
 * users down to keys, cylinders, firmware, bootloaders and audit events. Any view can read or
 * replace a selection through this one object. Several selections are paired with a nullable last
 * position.
 */
using System;
using Interfaces.Entities.AuditEvents;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.UI.CKeyList;
using Interfaces.UI.CylinderList;
using Interfaces.UI.KeyList;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceSelectedListItems
    {
        IInstallation SelectedInstallation { get; set; }
        IUser SelectedUser { get; set; }

        IAAKey SelectedAAKey { get; set; }

        /// <summary>
        /// Resets a group of selections in one call rather than property by property; which ones it
        /// clears is up to the implementation.
        /// </summary>
        void ClearSelectedSystemElements();

        ISystem SelectedSystem { get; set; }
        IDownloader SelectedDownloader { get; set; }
        IKeyListItem SelectedKeyGo { get; set; }
        /// <summary>
        /// Int32? lets null mean that no position is remembered, which is distinct from position 0.
        /// </summary>
        Int32? LastSelectedKeyGoPosition { get; set; }
        IKeyListItemMultiLevel SelectedKey { get; set; }
        Int32? LastSelectedKeyPosition { get; set; }
        ICylinderListItem SelectedCylinder { get; set; }
        Int32? LastSelectedCylinderPosition { get; set; }
        ICKeyListItem SelectedCKey { get; set; }
        IFirmwareListItemMultiLevel SelectedFirmware { get; set; }
        IElectronicProductListItemMultiLevel SelectedElectronicProduct { get; set; }
        IAuditEvent SelectedAuditEvent { get; set; }

        IBootloaderListItemMultiLevel SelectedBootloader { get; set; }
        IRemotePDListItemMultiLevel SelectedRemotePD { get; set; }
    }
}
