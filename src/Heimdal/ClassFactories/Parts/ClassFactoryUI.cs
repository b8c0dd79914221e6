/*
 * Hands out UI helper objects by resolving each requested interface from the IoC container, one
 * method per interface. Methods without arguments resolve the interface as registered. Methods
 * with arguments wrap them in an IoCParameterData built from alternating string keys and values,
 * so the container gets them along with the request. Nothing is cached here; whether a call yields
 * a new or a shared instance depends on how the container registers the interface.
 */
using System.Collections.ObjectModel;
using Interfaces.Entities.Misc.ContactInformation;
using Interfaces.UI.CylinderList;
using Interfaces.UI.EditConflict;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using Interfaces.UI.ElectronicProducts.Downloaders;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Firmwares;
using Interfaces.UI.DateTimer;
using Interfaces.UI.DCSCertificates;
using Interfaces.UI.KeyList;
using Interfaces.UI.MessageDialog;
using Interfaces.UI.Misc;
using Interfaces.UI.ProgressBar;
using Interfaces.UI.Restrictions;
using IoCContainer;
using Types.Dialogs;
using Types.Entities.General;
using Types.Entities.Misc;
using Types.Views;

namespace Heimdal.ClassFactories.Parts
{
	public class ClassFactoryUI : Interfaces.ClassFactory.Parts.IClassFactoryUI
	{
		public IUIRestrictions GenerateUIRestrictions()
		{
			return IoC.Resolve<IUIRestrictions>();
		}
		
		public IMessageDialogButton GenerateMessageDialogButton(MessageDialogButtonType button)
		{
			// The button type is sent under the key "buttonType"; IoCParameterData carries that
			// key string, so renaming the method parameter leaves the key unchanged.
			return IoC.Resolve<IMessageDialogButton>(new IoCParameterData("buttonType", button));
		}

		public IKeyListItems GenerateKeyListItems()
		{
			return IoC.Resolve<IKeyListItems>();
		}

		public ICylinderListItems GenerateCylinderListItems()
		{
			return IoC.Resolve<ICylinderListItems>();
		}

		public IFirmwareSelectionListItems GenerateFirmwareSelectionListItems()
		{
			return IoC.Resolve<IFirmwareSelectionListItems>();
		}
		
		public IDownloaderSelectionListItems GenerateDownloaderSelectionListItems()
		{
			return IoC.Resolve<IDownloaderSelectionListItems>();
		}
		
		public IBootloaderSelectionListItems GenerateBootloaderSelectionListItems()
		{
			return IoC.Resolve<IBootloaderSelectionListItems>();
		}
		
		public IElectronicProductSelectionListItems GenerateElectronicProductSelectionListItems()
		{
			return IoC.Resolve<IElectronicProductSelectionListItems>();
		}
		
		public IUIIndeterministicProgressBar GenerateUIIndeterministicProgressBar(System.Guid id)
		{
			// The Guid is passed on under the key "id", so the caller decides the progress bar's
			// identifier.
			return IoC.Resolve<IUIIndeterministicProgressBar>(new IoCParameterData("id", id));
		}
		
		public IDateTimePicker GenerateDateTimePicker()
		{
			return IoC.Resolve<IDateTimePicker>();
		}

		public IUIContactInformationItem GenerateUIContactInformationItem(ObservableCollection<IContactInformationItem> items, string name, string value, ContactInformationItemType type)
		{
			// Each of the four arguments goes under a key equal to its parameter name, in the
			// order items, name, value, type.
			return IoC.Resolve<IUIContactInformationItem>(new IoCParameterData("items", items, "name", name, "value", value, "type", type));
		}
		
		public ICertificateSelectionListItems GenerateCertificateSelectionListItems()
		{
			return IoC.Resolve<ICertificateSelectionListItems>();
		}
		
		public IEditConflictQueue GenerateEditConflictQueue()
		{
			return IoC.Resolve<IEditConflictQueue>();
		}
		
		public IEditConflictItem GenerateEditConflictItem(System.Guid editConflictDialogID, ViewType viewType, EntityType entityType, string entityIdentifier, int idField, string currentValue, string destinyValue, bool showCancelButton = true)
		{
			// All eight arguments are forwarded under keys matching their parameter names,
			// including showCancelButton, which is true when the caller omits it.
			return IoC.Resolve<IEditConflictItem>(new IoCParameterData("editConflictDialogID", editConflictDialogID, "viewType", viewType, "entityType", entityType, "entityIdentifier", entityIdentifier, "idField", idField, "currentValue", currentValue, "destinyValue", destinyValue, "showCancelButton", showCancelButton));
		}
		
	}
}
