/*
 * Holds the device time read: a raw date word, the time as a CliqBinaryTimeDto, a day-of-week
 * number and an offset. The first three are turned into text by their converters, while Offset has
 * no converter and is shown as its plain signed value.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  [EntityHeader("RdTime")]
  [EntitySubheader("Read device time")]
  public class ReadTimeEntity
  {
    [EntityName("Date")]
    [EntityConverter(typeof(CliqDateEntityConverter))]
    public ushort Date { get; }

    [EntityName("Time")]
    [EntityConverter(typeof(CliqTimeWithFlagsEntityConverter))]
    public CliqBinaryTimeDto Time { get; }

    [EntityName("Day of week")]
    [EntityConverter(typeof(CliqDayOfWeekEntityFieldConverter))]
    public short DayOfWeek { get; }

    [EntityName("Offset from base time (V2)")]
    public short Offset { get; }

    public ReadTimeEntity(ushort date, CliqBinaryTimeDto time, short dayOfWeek, short offset)
    {
      Date = date;
      Time = time;
      DayOfWeek = dayOfWeek;
      Offset = offset;
    }
  }
}
