using FixedReports.Business_Objects;
using FixedReports.Object_Data_Sources;
using Interfaces.ClassFactory;
using Interfaces.FixedReports;
using Telerik.Reporting;
using Types.FixedReports;

namespace FixedReports.Reports
{
    /// <summary>
    /// The PIN and PUK of each AA key of the installation, one key a line, as the business object
    /// lists them when the report is rendered.
    /// </summary>
    public class PINPUKListReceipt : FixedReportBase
    {
        public PINPUKListReceipt(IClassFactory classFactory, IReportPrinter reportPrinter)
            : this(classFactory, reportPrinter, FixedReportType.PINPUKListReceipt, "PIN/PUK list",
                new ObjectDataSource { Name = "BOPINPUKListReceipt", DataSource = typeof(BOPINPUKListReceipt), DataMember = nameof(BOPINPUKListReceipt.GetPINPUKKeys) })
        {
        }

        /// <summary>
        /// The list's columns over another business object's PIN/PUK items.
        /// </summary>
        protected PINPUKListReceipt(IClassFactory classFactory, IReportPrinter reportPrinter, FixedReportType type, string title, ObjectDataSource keys)
            : base(classFactory, reportPrinter, type, title)
        {
            DataSource = keys;
            AddColumn("Identity", nameof(ODSPINPUKKeyItem.Identity), 2.5);
            AddColumn("Name", nameof(ODSPINPUKKeyItem.Name), 5);
            AddColumn("Marking", nameof(ODSPINPUKKeyItem.Mark), 3.4);
            AddColumn("PIN", nameof(ODSPINPUKKeyItem.PIN), 2.5);
            AddColumn("PUK", nameof(ODSPINPUKKeyItem.PUK), 2.5);
            Render();
        }
    }
}
