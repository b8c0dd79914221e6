/*
 * Holds everything a lockchart report renders: captions, header values, and the key, cylinder and
 * access page lists that the report generator fills. Captions are read from the string groups on
 * every access, so they reflect whatever those groups return at the moment of reading.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using static Strings.StringHelper.StringGroups;

namespace UIModel.Lockchart.Report
{
    public class ChartReport
    {
        public string Title => StringGroup_LockChart.ReportTitle;

        public string SystemLabel => StringGroup_ElectronicKeyCard.System;

        public string CustomerLabel => StringGroup_Functionality.Customer;

        public string LegendLabel => StringGroup_LockChart.AccessSettings;

        public string FullAccessLabel => StringGroup_LockChart.Full;

        public string CylinderAccessLabel => StringGroup_LockChart.CylinderOnly;

        public string TypeLabel => StringGroup_General.Type;

        public string KeyNameLabel => StringGroup_ElectronicKeyCard.KeyName;

        public string MarkingLabel => StringGroup_ElectronicKeyCard.KeyMarking;

        public string CylinderNameLabel => StringGroup_Cylinders.CylinderName;

        public string ModelLabel => StringGroup_Cylinders.Model;

        public string CylinderLabelLabel => StringGroup_ProgrammingCard.Label;

        public string LengthLabel => StringGroup_Cylinders.Length;

        public string LocationLabel => StringGroup_Cylinders.Location;

        public string CylindersLabel => StringGroup_UserRights.Cylinders;

        public string KeysLabel => StringGroup_UserRights.Keys;

        /// <summary>
        /// Uses the invariant short date pattern, so the output is MM/dd/yyyy whatever the user's
        /// culture is, and the value is taken anew on each read.
        /// </summary>
        public string Date => DateTime.Now.ToString("d", CultureInfo.InvariantCulture);

        public string Reseller { get; set; }

        public string System { get; set; }

        public string Customer { get; set; }

        /// <summary>
        /// These lists are created here and have only get accessors, so they are never null and
        /// callers add to them.
        /// </summary>
        public List<ChartKey> Keys { get; } = new List<ChartKey>();

        public List<ChartCylinder> Cylinders { get; } = new List<ChartCylinder>();

        public List<AccessPage> Accesses { get; } = new List<AccessPage>();
    }
}
