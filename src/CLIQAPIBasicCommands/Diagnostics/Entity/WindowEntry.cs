/*
 * Abstract base for a weekly time window whose start and stop WeekTime values are set once through
 * the protected constructor and displayed by WeekTimeEntityFieldConverter.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  public abstract class WindowEntry
  {
    protected WindowEntry(WeekTime startTime, WeekTime stopTime)
    {
      StartTime = startTime;
      StopTime = stopTime;
    }

    [EntityName("Start time")]
    [EntityConverter(typeof(WeekTimeEntityFieldConverter))]
    public WeekTime StartTime { get; }

    [EntityName("Stop time")]
    [EntityConverter(typeof(WeekTimeEntityFieldConverter))]
    public WeekTime StopTime { get; }
  }
}
