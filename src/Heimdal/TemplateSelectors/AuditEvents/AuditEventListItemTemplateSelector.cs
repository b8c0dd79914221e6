/*
 * Chooses between the normal and the failed list-row template for an audit event, using the data
 * template service resolved at construction.
 */
using Interfaces.ClassFactory;
using Interfaces.Entities.AuditEvents;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Types.AuditEvents;
using Types.Services.Customization.DataTemplates;

namespace Heimdal.TemplateSelectors.AuditEvents
{
	public class AuditEventListItemTemplateSelector : DataTemplateSelector
	{
		private IDataTemplateService _DataTemplateService;

		public AuditEventListItemTemplateSelector(IClassFactory classFactory)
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

			IAuditEvent auditEvent = (IAuditEvent)item;

			// Two separate checks lead to the failed template: an EventResult of 0, or a
			// LoginFailed event whatever its result; for example, a LoginFailed event with
			// EventResult 1 still shows as failed, while a Login with 1 gets the normal item.
			if (auditEvent.EventResult == 0)
				return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventListFailedItem) as DataTemplate;

            if (auditEvent.EventType == AuditEventType.LoginFailed)
                return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventListFailedItem) as DataTemplate;

            return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventListItem) as DataTemplate;
		}
    }
}
