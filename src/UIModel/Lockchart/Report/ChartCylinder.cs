/*
 * Report row data for one cylinder; Length holds the already formatted side lengths, and Type
 * tells single cylinders from double ones.
 */
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Report
{
    public class ChartCylinder
    {
        public int Id { get; set; }

        public CylinderType Type { get; set; }

        public string Name { get; set; }

        public string Marking { get; set; }

        public string Model { get; set; }

        public string Length { get; set; }

        public string Location { get; set; }
    }
}
