/*
 * Chooses a bootloader list row template from the item type of the wrapped bootloader list item,
 * covering plain and selection variants of folders and bootloaders, with templates taken from the
 * service resolved at construction.
 */
using Interfaces.ClassFactory;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Types.ElectronicProducts.BootloaderList;
using Types.Services.Customization.DataTemplates;

namespace Heimdal.TemplateSelectors.ElectronicProducts.Bootloader
{
	public class BootloaderListItemTemplateSelector : DataTemplateSelector
	{
		private IDataTemplateService _DataTemplateService;

		public BootloaderListItemTemplateSelector(IClassFactory classFactory)
		{
			_DataTemplateService = classFactory.Managers.ServiceManager().GetService<IDataTemplateService>();
		}

		private IDataTemplateService DataTemplateService
		{
			get
			{
				return _DataTemplateService;
			}
		}

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item == null)
				return null;

			// Items arrive wrapped: the item must be an IBootloaderListItemMultiLevel, and the
			// type is read from its BootloaderListItem, so a null inner item throws.
			BootloaderListItemType itemType = ((IBootloaderListItemMultiLevel)item).BootloaderListItem.ItemType;

			switch (itemType)
			{
				case BootloaderListItemType.FolderItem:
					return DataTemplateService.GetDataTemplate<object>(DataTemplateType.BootloaderListFolderItem) as DataTemplate;
				case BootloaderListItemType.BootloaderItem:
					return DataTemplateService.GetDataTemplate<object>(DataTemplateType.BootloaderListBootloaderItem) as DataTemplate;
				case BootloaderListItemType.SelectionFolderItem:
					return DataTemplateService.GetDataTemplate<object>(DataTemplateType.BootloaderListSelectionFolderItem) as DataTemplate;
				case BootloaderListItemType.SelectionBootloaderItem:
					return DataTemplateService.GetDataTemplate<object>(DataTemplateType.BootloaderListSelectionBootloaderItem) as DataTemplate;
				// Any item type other than the four listed gets null.
				default:
					return null;
			}
		}
    }
}
