/*
 * Creates the view-model items that back the UI's selection lists and controls, such as key,
 * cylinder, firmware and certificate lists, progress bars, date pickers, contact rows and
 * edit-conflict entries. Most creators are parameterless and return an empty or default object.
 * The ones with parameters receive the identity or content the new item is built from.
 */
namespace Interfaces.ClassFactory.Parts
{
    using Interfaces.Entities.Misc.ContactInformation;
    using Interfaces.UI.CylinderList;
    using Interfaces.UI.DateTimer;
    using Interfaces.UI.DCSCertificates;
    using Interfaces.UI.EditConflict;
    using Interfaces.UI.ElectronicProducts.Bootloaders;
    using Interfaces.UI.ElectronicProducts.Downloaders;
    using Interfaces.UI.ElectronicProducts.ElectronicProducts;
    using Interfaces.UI.ElectronicProducts.Firmwares;
    using Interfaces.UI.KeyList;
    using Interfaces.UI.Misc;
    using Interfaces.UI.MessageDialog;
    using Interfaces.UI.ProgressBar;
    using Interfaces.UI.Restrictions;
    using System;
    using Types.Dialogs;
    using Types.Views;
    using System.Collections.ObjectModel;
    using Types.Entities.Misc;

    public interface IClassFactoryUI
    {
        IUIRestrictions GenerateUIRestrictions();
        IMessageDialogButton GenerateMessageDialogButton(MessageDialogButtonType button);
        IKeyListItems GenerateKeyListItems();
        ICylinderListItems GenerateCylinderListItems();
        IFirmwareSelectionListItems GenerateFirmwareSelectionListItems();
        IBootloaderSelectionListItems GenerateBootloaderSelectionListItems();
        IDownloaderSelectionListItems GenerateDownloaderSelectionListItems();
        IElectronicProductSelectionListItems GenerateElectronicProductSelectionListItems();
        /// <summary>
        /// The Guid comes from the caller rather than being generated here, so the caller already
        /// knows which progress bar it created.
        /// </summary>
        IUIIndeterministicProgressBar GenerateUIIndeterministicProgressBar(Guid id);
        IDateTimePicker GenerateDateTimePicker();
        /// <summary>
        /// The new item receives the whole collection it belongs to, along with its own name, value
        /// and ContactInformationItemType.
        /// </summary>
        IUIContactInformationItem GenerateUIContactInformationItem(ObservableCollection<IContactInformationItem> items, string name, string value, ContactInformationItemType type);
        ICertificateSelectionListItems GenerateCertificateSelectionListItems();
        /// <summary>
        /// Describes one conflicting field. editConflictDialogID ties the item to a dialog, and the
        /// entity is named by EntityType, entityIdentifier and idField. currentValue and
        /// destinyValue hold the two competing values as strings, and showCancelButton defaults to
        /// true.
        /// </summary>
        IEditConflictItem GenerateEditConflictItem(Guid editConflictDialogID, ViewType viewType, Types.Entities.General.EntityType entityType, string entityIdentifier, int idField, string currentValue, string destinyValue, bool showCancelButton = true);
        IEditConflictQueue GenerateEditConflictQueue();
    }
}
