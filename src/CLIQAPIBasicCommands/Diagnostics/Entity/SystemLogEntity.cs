/*
 * Wraps the records from the system log read; FormatAsTable marks the collection for table
 * display, and the collection passed in is kept as it is.
 */
using System.Collections.Generic;
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  [EntityHeader("RdSysLog")]
  [EntitySubheader("Read system log for ASIC2")]
  public class SystemLogEntity
  {
    [FormatAsTable]
    public IReadOnlyCollection<SystemLogEntry> SystemLogRecords { get; }

    public SystemLogEntity(IReadOnlyCollection<SystemLogEntry> systemLogRecords)
    {
      SystemLogRecords = systemLogRecords;
    }
  }
}
