/*
 * Adds a schedule entry type whose start and stop times are handled by WindowEntry.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;

    [EntityHeaderAttribute("Basic schedule entry")]
    public class BasicWindowEntry : WindowEntry
    {
        public BasicWindowEntry(WeekTime startTime, WeekTime stopTime) : base(startTime, stopTime) { }
    }
}
