/*
 * Chooses the template for rows of a bootloader selection list, where items are
 * IBootloaderListItem instances used directly rather than wrapped.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Types.ElectronicProducts.BootloaderList;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using Types.Services.Customization.DataTemplates;

namespace Heimdal.TemplateSelectors.ElectronicProducts.Bootloader
{
    public class SelectionBootloaderListItemTemplateSelector : DataTemplateSelector
    {
		private IDataTemplateService _DataTemplateService;

		public SelectionBootloaderListItemTemplateSelector(IClassFactory classFactory)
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

			// Only the selection variants are mapped: a SelectionFolderItem gets the selection
			// folder template and a SelectionBootloaderItem gets the selection bootloader
			// template.
			BootloaderListItemType itemType = ((IBootloaderListItem)item).ItemType;

			switch (itemType)
			{
				case BootloaderListItemType.SelectionFolderItem:
					return DataTemplateService.GetDataTemplate<object>(DataTemplateType.SelectionBootloaderListFolderItem) as DataTemplate;
				case BootloaderListItemType.SelectionBootloaderItem:
					return DataTemplateService.GetDataTemplate<object>(DataTemplateType.SelectionBootloaderListBootloaderItem) as DataTemplate;
				// Plain FolderItem and BootloaderItem types, and any other value, fall through to
				// null.
				default:
					return null;
			}
		}
    }
}
