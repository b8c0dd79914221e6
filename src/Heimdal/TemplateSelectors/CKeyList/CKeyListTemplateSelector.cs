/*
 * Resolves the data template service through the class factory's service manager when constructed
 * and holds it behind a private getter; without a SelectTemplate override, the inherited
 * DataTemplateSelector chooses the template.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Types.Services.Customization.DataTemplates;

namespace Heimdal.TemplateSelectors.CKeyList
{
    public class CKeyListTemplateSelector : DataTemplateSelector
    {
		private IDataTemplateService _DataTemplateService;

		public CKeyListTemplateSelector(IClassFactory classFactory)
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
    }
}
