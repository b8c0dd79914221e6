/*
 * Holds the four kinds of schedule window read from an element, each displayed as its own table.
 * Every table carries its own WhenEmpty text for when it has no entries, so an absent kind still
 * shows up in the output.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using System.Collections.Generic;
    using Attribute;

    [EntityHeader("RdSched")]
    [EntitySubheader("Read schedule")]
    public class ScheduleEntity
    {
        public ScheduleEntity(
            IReadOnlyCollection<MultiTimeWindowEntry> multiTimeWindows,
            IReadOnlyCollection<ScheduleGroupedWindowEntry> groupSchedules,
            IReadOnlyCollection<HolidayBanWindowEntry> holidayBans,
            IReadOnlyCollection<BasicWindowEntry> basicSchedule)
        {
            MultiTimeWindows = multiTimeWindows;
            // The groupSchedules argument is stored in GroupWindows, so the parameter and property
            // names differ.
            GroupWindows = groupSchedules;
            HolidayBans = holidayBans;
            BasicSchedule = basicSchedule;
        }

        [FormatAsTable(WhenEmpty = "No multi time window")]
        public IReadOnlyCollection<MultiTimeWindowEntry> MultiTimeWindows { get; }
        
        [FormatAsTable(WhenEmpty = "No grouped schedule")]
        public IReadOnlyCollection<ScheduleGroupedWindowEntry> GroupWindows { get; }
        
        [FormatAsTable(WhenEmpty = "No holiday ban")]
        public IReadOnlyCollection<HolidayBanWindowEntry> HolidayBans { get; }

        /// <summary>
        /// Only BasicSchedule has a public setter, so it alone can be replaced after construction;
        /// the other three are fixed by the constructor.
        /// </summary>
        [FormatAsTable(WhenEmpty = "No basic (old) schedule")]
        public IReadOnlyCollection<BasicWindowEntry> BasicSchedule { get; set; }
    }
}
