/*
 * Adds an optional byte index to a weekly window. The start and stop times pass to WindowEntry,
 * and OptionalIndexEntityConverter renders the Option value of the index.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  public abstract class WindowEntryWithIndex : WindowEntry
  {
    protected WindowEntryWithIndex(
      Option<byte> index,
      WeekTime startTime,
      WeekTime stopTime) 
      : base(startTime, stopTime)
    {
      Index = index;
    }

    [EntityName("Index")]
    [EntityConverter(typeof(OptionalIndexEntityConverter))]
    public Option<byte> Index { get; }
  }
}
