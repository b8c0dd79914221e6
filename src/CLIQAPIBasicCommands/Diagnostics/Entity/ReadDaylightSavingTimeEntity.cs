/*
 * Holds the result of the daylight saving time read as four raw 16-bit words: a date word and a
 * time word for the start, and the same pair for the stop. The constructor stores them unchanged,
 * and the attached converters turn the date and time words into readable text when the entity is
 * displayed.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  [EntityHeader("RdDST")]
  [EntitySubheader("Read daylight savings time")]
  public class ReadDaylightSavingTimeEntity
  {
    [EntityName("Start date")]
    [EntityConverter(typeof(CliqDateEntityConverter))]
    public ushort StartDate { get; }

    [EntityName("Start time")]
    [EntityConverter(typeof(CliqTimeWithFlagsEntityConverter))]
    public ushort StartTime { get; }

    [EntityName("Stop date")]
    [EntityConverter(typeof(CliqDateEntityConverter))]
    public ushort StopDate { get; }

    [EntityName("Stop time")]
    [EntityConverter(typeof(CliqTimeWithFlagsEntityConverter))]
    public ushort StopTime { get; }

    public ReadDaylightSavingTimeEntity(ushort startDate, ushort startTime, ushort stopDate, ushort stopTime)
    {
      StartDate = startDate;
      StartTime = startTime;
      StopDate = stopDate;
      StopTime = stopTime;
    }
  }
}
