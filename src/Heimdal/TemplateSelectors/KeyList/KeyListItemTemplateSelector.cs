/*
 * Chooses the key list row template for multi-level list items: folders get the folder template,
 * and key items get either the IKey template or the standard key template depending on the active
 * system's type. The data template and application context services are resolved at construction,
 * while the active system context is resolved on first use and cached.
 */
using Interfaces.ClassFactory;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.SetupOptions;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Types.Entities.Systems;
using Types.KeyList;
using Types.Services.Customization.DataTemplates;

namespace Heimdal.TemplateSelectors.KeyList
{
	public class KeyListItemTemplateSelector : DataTemplateSelector
	{
		private IClassFactory _ClassFactory;
		private IDataTemplateService _DataTemplateService;
		private ISetupOptionsService _SetupOptionsService;
		private IApplicationContextService _ApplicationContextService;
        private ISystemContext _SystemContext;

		public KeyListItemTemplateSelector(IClassFactory classFactory)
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

        /// <summary>
        /// Cached after the first lookup, so this instance keeps using the system that was active
        /// then; it is first read only when a key item is selected.
        /// </summary>
        private ISystemContext SystemContext
        {
            get
            {
                if (_SystemContext == null)
                {
                    _SystemContext = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem;
                }
                return _SystemContext;
            }
        }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item == null)
				return null;

			// The item must be an IKeyListItemMultiLevel; the item type comes from its wrapped
			// KeyListItem.
			KeyListItemType itemType = ((IKeyListItemMultiLevel)item).KeyListItem.ItemType;

			switch (itemType)
			{
				case KeyListItemType.FolderItem:
					return DataTemplateService.GetDataTemplate<object>(DataTemplateType.KeyListFolderItem) as DataTemplate;
				case KeyListItemType.KeyItem:
                    // IKeySys and IKeyMasterSys systems both show key items with the IKey
                    // template; a key item in any other system type gets KeyListKeyItem.
                    if(SystemContext.System.SystemType == SystemType.IKeySys || SystemContext.System.SystemType == SystemType.IKeyMasterSys)
                        return DataTemplateService.GetDataTemplate<object>(DataTemplateType.KeyListIKeyItem) as DataTemplate;
                    else
					    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.KeyListKeyItem) as DataTemplate;
				// Item types other than folder and key get null.
				default:
					return null;
			}
		}
	}
}
