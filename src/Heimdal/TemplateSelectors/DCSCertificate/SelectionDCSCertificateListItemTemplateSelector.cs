/*
 * Returns the one DCS certificate selection row template for every non-null item, looked up from
 * the data template service resolved at construction; the item's type and content are never
 * inspected.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Types.Services.Customization.DataTemplates;

namespace Heimdal.TemplateSelectors.DCSCertificate
{
    public class SelectionDCSCertificateListItemTemplateSelector : DataTemplateSelector
    {
		private IDataTemplateService _DataTemplateService;

		public SelectionDCSCertificateListItemTemplateSelector(IClassFactory classFactory)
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
			// Null items get no template, and any other object, whatever its type, gets the same
			// template.
			if (item == null)
				return null;

			return DataTemplateService.GetDataTemplate<object>(DataTemplateType.SelectionDCSCertificateListItem) as DataTemplate;
		}
    }
}
