/*
 * One raw schedule slot of four words and an optional index; IsEmpty is true only when all four
 * words equal ushort.MaxValue, 0xFFFF.
 */
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  public class ScheduleEntry
  {
    public ushort Field1 { get; set; }
    public ushort Field2 { get; set; }
    public ushort Field3 { get; set; }
    public ushort Field4 { get; set; }
    public Option<byte> Index { get; set; }

    public bool IsEmpty => Field1 == ushort.MaxValue
      && Field2 == ushort.MaxValue
      && Field3 == ushort.MaxValue
      && Field4 == ushort.MaxValue;
  }
}
