/*
 * Resolves the data template and application context services at construction, but SelectTemplate
 * returns null for every item, null or not, and consults neither service, so this selector never
 * assigns a template.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Types.Entities.Systems;
using Types.Services.Customization.DataTemplates;

namespace Heimdal.TemplateSelectors.KeyList
{
    public class KeyListTemplateSelector : DataTemplateSelector
	{
		private IDataTemplateService _DataTemplateService;
		private IApplicationContextService _ApplicationContextService;

		public KeyListTemplateSelector(IClassFactory classFactory)
		{
			_DataTemplateService = classFactory.Managers.ServiceManager().GetService<IDataTemplateService>();
			_ApplicationContextService = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
		}

		private IDataTemplateService DataTemplateService
		{
			get
			{
				return _DataTemplateService;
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
			
			
			return null;
		}
	}
}
