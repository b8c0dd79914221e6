/*
 * Report row data for one key; Highlighted alternates from row to row.
 */
namespace UIModel.Lockchart.Report
{
    public class ChartKey
    {
        public int Id { get; set; }

        public bool HasBluetooth { get; set; }

        public string Name { get; set; }

        public string Marking { get; set; }

        public bool Highlighted { get; set; }
    }
}
