using System.Linq;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.FixedReports;
using Types.FixedReports;

namespace FixedReports.Reports
{
    /// <summary>
    /// The PIN code sheet of a system ID card: the system and card numbers and the PIN code list,
    /// then each PIN code with its position on the card (from 1).
    /// </summary>
    public class PINCodesReceipt : FixedReportBase
    {
        public PINCodesReceipt(IClassFactory classFactory, ISystemIDCard systemIDCard, IReportPrinter reportPrinter)
            : base(classFactory, reportPrinter, FixedReportType.PINCodesReceipt, "PIN codes")
        {
            AddField("System", systemIDCard.SystemNo);
            AddField("ID card", systemIDCard.IDCardNo);
            AddField("PIN code list", systemIDCard.PINCodes.PINCodeListID.ToString());
            AddColumn("Position", "Position", 3);
            AddColumn("PIN code", "PIN", 12.9);
            DataSource = systemIDCard.PINCodes.PINCodes.Select((pin, index) => new { Position = index + 1, PIN = pin }).ToList();
            Render();
        }
    }
}
