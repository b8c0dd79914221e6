/*
 * Picks the data template that shows an audit event's details from the event's EventType, using
 * the data template service resolved at construction. A switch maps each listed event type to a
 * template key, and the service result is cast with as DataTemplate, so a result that is not a
 * template comes back as null. Several event types share one template, and any type not listed
 * falls back to the Searched template. Null items get no template.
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
    public class AuditEventDataItemTemplateSelector : DataTemplateSelector
	{
		private IDataTemplateService _DataTemplateService;

		public AuditEventDataItemTemplateSelector(IClassFactory classFactory)
		{
			_DataTemplateService = classFactory.Managers.ServiceManager().GetService<IDataTemplateService>();
		}

		/// <summary>
		/// Read-only access to the service; the field is set only in the constructor, so it holds
		/// whatever GetService returned there.
		/// </summary>
		private IDataTemplateService DataTemplateService
		{
			get
			{
				return _DataTemplateService;
			}
		}

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// A null item returns null here; a non-null item that is not an IAuditEvent makes the
			// cast below throw InvalidCastException.
			if (item == null)
				return null;

			// EventType is read once into a local, so the switch evaluates the property a single
			// time.
			AuditEventType auditEventType = ((IAuditEvent)item).EventType;

			switch (auditEventType)
			{
				// Each case returns at once, so only the matching label matters; adding an event
				// type needs both a case here and a DataTemplateType key the service can resolve.
				case AuditEventType.Login:
					// The template is fetched from the service on every call; this selector keeps
					// no template cache of its own.
					return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataLogin) as DataTemplate;
				case AuditEventType.Searched:
					return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataSearched) as DataTemplate;
                // The compare, sync, export and close database events each get their own
                // DB-specific template.
                case AuditEventType.Compared_TO_DB:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataComparedToDB) as DataTemplate;
                case AuditEventType.Synced_TO_DB:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataSyncedToDB) as DataTemplate;
                case AuditEventType.Export_DB:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataExportDB) as DataTemplate;
                case AuditEventType.ManualEdit:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataManualEdit) as DataTemplate;
                case AuditEventType.Print:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataPrint) as DataTemplate;
                case AuditEventType.Close_DB:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataCloseDB) as DataTemplate;
                case AuditEventType.CreateNewDB:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataCreateNewDB) as DataTemplate;
                // Convert_SO, VerifyImport_SO and ManualImport_SO each map to a distinct template.
                case AuditEventType.Convert_SO:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataConvertSO) as DataTemplate;
                case AuditEventType.VerifyImport_SO:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataVerifyImportSO) as DataTemplate;
                case AuditEventType.DeletedSlot_DB:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataDeletedSlotDB) as DataTemplate;
                case AuditEventType.UpdateIKM:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataUpdateIKM) as DataTemplate;
                case AuditEventType.ChangedCurrentInventory:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataChangedCurrentInventory) as DataTemplate;
                case AuditEventType.Verified_SOSignature:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataVerifiedSOSignature) as DataTemplate;
                // The online and remote IKM update variants reuse the plain UpdateIKM template, so
                // all three show the same detail layout.
                case AuditEventType.UpdateIKM_Online:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataUpdateIKM) as DataTemplate;
                case AuditEventType.UpdateIKM_Remote:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataUpdateIKM) as DataTemplate;
                case AuditEventType.EditedCertificateInfo:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataEditedCertificateInfo) as DataTemplate;
                case AuditEventType.ManualImport_SO:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataManualImportSO) as DataTemplate;
                // Failed logins have their own detail template, separate from the one for a
                // successful Login.
                case AuditEventType.LoginFailed:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataLoginFailed) as DataTemplate;
                case AuditEventType.Logout:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataLogout) as DataTemplate;
                case AuditEventType.ImportDCSCertificate:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataImportDCSCertificate) as DataTemplate;
                case AuditEventType.UpdateBootloader:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataUpdateBootloader) as DataTemplate;
                case AuditEventType.Import_SO:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataLogin) as DataTemplate;
                case AuditEventType.Import_DB_CSV:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataLogin) as DataTemplate;
                case AuditEventType.Import_DB_XML:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataLogin) as DataTemplate;
                case AuditEventType.Import_DB_S6XML:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataLogin) as DataTemplate;
                // User, password and setup-option changes each map to a dedicated template.
                case AuditEventType.ChangedUser:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataChangedUser) as DataTemplate;
                case AuditEventType.ChangedPassword:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataChangedPassword) as DataTemplate;
                case AuditEventType.ChangedSetupOption:
                    return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataChangedSetupOption) as DataTemplate;
                // Any event type without its own case, including an integer value outside the
                // enum's named members, falls back to the Searched detail template instead of
                // null, so every non-null event gets a template key.
                default:
					return DataTemplateService.GetDataTemplate<object>(DataTemplateType.AuditEventDataSearched) as DataTemplate;
			} 
		}
    }
}
