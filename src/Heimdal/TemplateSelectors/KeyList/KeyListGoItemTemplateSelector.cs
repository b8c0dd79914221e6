/*
 * Chooses the template for key list items supplied directly as IKeyListItem objects: only key
 * items get a template, fetched from the data template service that the constructor resolves along
 * with the application context service. Nothing in the selection depends on the system type.
 */
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.SetupOptions;
using Interfaces.Services.UI;
using Interfaces.UI.KeyList;
using System.Windows;
using System.Windows.Controls;
using Types.Entities.Systems;
using Types.KeyList;
using Types.Services.Customization.DataTemplates;

namespace Heimdal.TemplateSelectors.KeyList
{
	public class KeyListGoItemTemplateSelector : DataTemplateSelector
	{
		private IClassFactory _ClassFactory;
		private IDataTemplateService _DataTemplateService;
		private ISetupOptionsService _SetupOptionsService;
		private IApplicationContextService _ApplicationContextService;

		public KeyListGoItemTemplateSelector(IClassFactory classFactory)
		{
			_ClassFactory = classFactory;
			_DataTemplateService = classFactory.Managers.ServiceManager().GetService<IDataTemplateService>();
			_ApplicationContextService = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
		}

		private IClassFactory ClassFactory
		{
			get
			{
				return _ClassFactory;
			}
		}

		private IDataTemplateService DataTemplateService
		{
			get
			{
				return _DataTemplateService;
			}
		}

		private ISetupOptionsService SetupOptionsService
		{
			get
			{
				if (_SetupOptionsService == null)
				{
					_SetupOptionsService = ClassFactory.Managers.ServiceManager().GetService<ISetupOptionsService>();
				}
				return _SetupOptionsService;
			}
		}

		private IApplicationContextService ApplicationContextService
		{
			get
			{
                return _ApplicationContextService;
			}
		}


		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item == null)
				return null;

			// Non-null items must implement IKeyListItem or the cast throws; unlike
			// KeyListItemTemplateSelector, this selector does not unwrap the item first.
			IKeyListItem itemType = ((IKeyListItem)item);
            switch (itemType.ItemType)
            {
                case KeyListItemType.KeyItem:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.KeyListKeyItem) as DataTemplate;
                // Folder items and every other non-key type get null, so only KeyItem rows receive
                // the KeyListKeyItem template.
                default:
                    return null;
            }
            
		}
	}
}
