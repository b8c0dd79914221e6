/*
 * One system log record whose settable properties are filled after construction. Date and Time go
 * through the date and time converters, the event code byte is shown as an event name, and Data is
 * shown in hexadecimal.
 */
using Optional;
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using CLIQAPIBasicCommands.Diagnostics.Parser.Asic2Parser;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  public class SystemLogEntry
  {
    [EntityConverter(typeof(CliqDateEntityConverter))]
    public ushort Date { get; set; }
    [EntityConverter(typeof(CliqTimeWithFlagsEntityConverter))]
    public CliqBinaryTimeDto Time { get; set; }
    [EntityName("Event")]
    [EntityConverter(typeof(SysLogEventNameEntityConverter))]
    public byte EventCode { get; set; }
    [EntityConverter(typeof(HexEntityFieldConverter))]
    public ushort Data { get; set; }
  }
}
