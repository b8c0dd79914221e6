/*
 * Counts of a system's cylinders (total, single, double), key groups, electronic keys, CKeys and
 * remote PDs, split into wall and mobile, with OnChanged notification.
 */
using System.ComponentModel;

namespace Interfaces.Entities.Systems
{
    public interface ISystemStatistics
    {
        int QtyCylinders { get; set; }
        int QtySingleCylinders { get; set; }
        int QtyDoubleCylinders { get; set; }

        int QtyKeyGroups { get; set; }
        int QtyElectronicKeys { get; set; }

        int QtyCKeys { get; set; }

        int QtyRemotePDs { get; set; }
        int QtyWallPDs { get; set; }
        int QtyMobilePDs { get; set; }

        event PropertyChangedEventHandler OnChanged;
    }
}
