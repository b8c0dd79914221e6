using FixedReports.Business_Objects;
using Interfaces.ClassFactory;
using Interfaces.FixedReports;
using Telerik.Reporting;
using Types.FixedReports;

namespace FixedReports.Reports
{
    /// <summary>
    /// The PIN and PUK of each C-key, in the columns of the AA keys' list.
    /// </summary>
    public class CKeyPINPUKListReceipt : PINPUKListReceipt
    {
        public CKeyPINPUKListReceipt(IClassFactory classFactory, IReportPrinter reportPrinter)
            : base(classFactory, reportPrinter, FixedReportType.CKeyPINPUKListReceipt, "C-Key PIN/PUK list",
                new ObjectDataSource { Name = "BOCKeyPINPUKListReceipt", DataSource = typeof(BOCKeyPINPUKListReceipt), DataMember = nameof(BOCKeyPINPUKListReceipt.GetCKeyPINPUKKeys) })
        {
        }
    }
}
