/*
 * Describes one holiday ban window with an optional index and start and stop points. Dates and
 * times stay as raw 16-bit values in the object. The converters named on each property format them
 * only when the entry is displayed, and the index has its own converter for the case where no
 * index is present.
 */
using Optional;
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    [EntityHeader("Holiday ban")]
	public class HolidayBanWindowEntry
	{
        public HolidayBanWindowEntry(
			Option<byte> index, 
			ushort startDate,
			ushort startTime, 
			ushort stopDate,
			ushort stopTime)
		{
			// The index is an Option, so callers without a position pass None rather than a
			// sentinel number.
			Index = index;
			StartDate = startDate;
			StartTime = startTime;
			StopDate = stopDate;
			StopTime = stopTime;
		}

        [EntityName("Index")]
        [EntityConverter(typeof(OptionalIndexEntityConverter))]
        public Option<byte> Index { get; }

        [EntityName("Start date")]
        [EntityConverter(typeof(CliqDateEntityConverter))]
		public ushort StartDate { get; }
		 
		[EntityName("Start time")]
		[EntityConverter(typeof(CliqTimeEntityConverter))]
		public ushort StartTime { get; }
		
		[EntityName("Stop date")]
        [EntityConverter(typeof(CliqDateEntityConverter))]
		public ushort StopDate { get; }

		[EntityName("Stop time")]
		[EntityConverter(typeof(CliqTimeEntityConverter))]
		public ushort StopTime { get; }
	}
}
