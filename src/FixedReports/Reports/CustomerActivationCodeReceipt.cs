using FixedReports.Business_Objects;
using FixedReports.Object_Data_Sources;
using Interfaces.ClassFactory;
using Interfaces.FixedReports;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Optional.Unsafe;
using Strings;
using Telerik.Reporting;
using Types.FixedReports;

namespace FixedReports.Reports
{
    /// <summary>
    /// The activation code and customer data of the active system, read through the business object
    /// when the report is rendered; a system without a code gives a receipt without data.
    /// </summary>
    public class CustomerActivationCodeReceipt : FixedReportBase
    {
        public CustomerActivationCodeReceipt(IClassFactory classFactory, IReportPrinter reportPrinter, IInternationalPhoneCodesService internationalPhoneCodesService)
            : base(classFactory, reportPrinter, FixedReportType.CustomerActivationCodeReceipt, "CLIQ Go Customer information")
        {
            BOCustomerActivationCode.ClassFactory = classFactory;
            DataSource = new ObjectDataSource { Name = "BOCustomerActivationCode", DataSource = typeof(BOCustomerActivationCode), DataMember = nameof(BOCustomerActivationCode.GetCustomerActivationCode) };

            var strings = StringHelper.StringGroups.StringGroup_ReportViewer;
            AddField(strings.ActivationCode, "=Fields." + nameof(ODSCustomerActivationCodeItem.ActivationCode)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12);
            AddField("Customer number", "=Fields." + nameof(ODSCustomerActivationCodeItem.Number));
            AddField(strings.Name, "=Fields." + nameof(ODSCustomerActivationCodeItem.Name));
            AddField(strings.Email, "=Fields." + nameof(ODSCustomerActivationCodeItem.Email));
            var mobilePhone = AddField(strings.MobilePhone, "=Fields." + nameof(ODSCustomerActivationCodeItem.MobilePhone));
            AddField("Address", "=Fields." + nameof(ODSCustomerActivationCodeItem.Address1));
            AddField(string.Empty, "=Fields." + nameof(ODSCustomerActivationCodeItem.Address2));
            AddField(string.Empty, "=Fields." + nameof(ODSCustomerActivationCodeItem.ZipCode) + " + ' ' + Fields." + nameof(ODSCustomerActivationCodeItem.City));
            AddField(string.Empty, "=Fields." + nameof(ODSCustomerActivationCodeItem.State));
            AddField(string.Empty, "=Fields." + nameof(ODSCustomerActivationCodeItem.Country));
            AddField(string.Empty, strings.WelcomeMessage);

            // As on the reseller's receipt, a known prefix puts the country code before the number.
            var customer = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem.System?.Customer.ValueOrDefault();
            var internCode = string.IsNullOrWhiteSpace(customer?.MobilePhone) ? null : internationalPhoneCodesService.GetInternationalPhoneCodeByIso(customer.PrefixPhone);
            if (internCode != null)
            {
                mobilePhone.Value = "+" + internCode.CountryCode + " " + customer.MobilePhone;
            }
            Render();
        }
    }
}
