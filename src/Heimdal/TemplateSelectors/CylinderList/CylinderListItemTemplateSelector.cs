/*
 * Chooses a cylinder list row template from the item's ItemType and, for cylinder items, also from
 * the active system's type. The data template service is resolved at construction; the active
 * system context is fetched lazily the first time it is needed and then reused.
 */
using Interfaces.ClassFactory;
using Interfaces.UI.CylinderList;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Types.CylinderList;
using Types.Entities.Systems;
using Types.Services.Customization.DataTemplates;

namespace Heimdal.TemplateSelectors.CylinderList
{
	public class CylinderListItemTemplateSelector : DataTemplateSelector
	{
		private IDataTemplateService _DataTemplateService;
		private IClassFactory _ClassFactory;
		private ISystemContext _SystemContext;

		public CylinderListItemTemplateSelector(IClassFactory classFactory)
		{
			_ClassFactory = classFactory;
			_DataTemplateService = classFactory.Managers.ServiceManager().GetService<IDataTemplateService>();
		}

		private IDataTemplateService DataTemplateService
		{
			get
			{
				return _DataTemplateService;
			}
		}

		private IClassFactory ClassFactory
		{
			get
			{
				return _ClassFactory;
			}
		}

		/// <summary>
		/// The active system is looked up once and cached, so this instance does not pick up later
		/// changes to the opened systems; the lookup runs only when a cylinder item is first
		/// selected.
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

			// Non-null items must implement ICylinderListItem, or this cast throws.
			CylinderListItemType itemType = ((ICylinderListItem)item).ItemType;

			switch (itemType)
			{
				case CylinderListItemType.CylinderItem:
				    // RapidPartialSys systems get their own cylinder template and every other
				    // system type uses the standard one; item types other than cylinder and folder
				    // get null.
				    switch ( SystemContext.System.SystemType )
				    {
                        case SystemType.RapidPartialSys:
                        return DataTemplateService.GetDataTemplate<object>(DataTemplateType.CylinderListRapidPartialCylinderItem) as DataTemplate;
                        default:
                        return DataTemplateService.GetDataTemplate<object>(DataTemplateType.CylinderListCylinderItem) as DataTemplate;
				    }
				case CylinderListItemType.FolderItem:
					return DataTemplateService.GetDataTemplate<object>(DataTemplateType.CylinderListFolderItem) as DataTemplate;
				default:
					return null;
			}
		}
	}
}
