/*
 * A weekly time window tied to a schedule group. WindowEntryWithIndex keeps the optional index and
 * the start and stop times, and only the group index is stored here.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  [EntityHeader("Grouped schedule")]
  public class ScheduleGroupedWindowEntry : WindowEntryWithIndex
  {
    public ScheduleGroupedWindowEntry(
      Option<byte> index,
      ushort scheduleGroupIndex,
      WeekTime startTime,
      WeekTime stopTime) 
      : base(index, startTime, stopTime)
    {
      ScheduleGroupIndex = scheduleGroupIndex;
    }

    [EntityName("Schedule group index")]
    public ushort ScheduleGroupIndex { get; }
  }
}
