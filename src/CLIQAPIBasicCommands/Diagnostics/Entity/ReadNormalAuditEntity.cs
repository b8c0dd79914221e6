/*
 * One record of the normal audit trail, stored exactly as passed to the constructor. Date and time
 * stay in their raw forms, a 16-bit date word and a CliqBinaryTimeDto, and the command and its
 * status stay raw bytes. The attached converters render these four as text for display. Warnings
 * has neither a label nor a converter, unlike every other member.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  public class ReadNormalAuditEntity
  {
    [EntityName("Audit control")]
    public int AuditControl { get; }
    [EntityName("Index")]
    public int Index { get; }
    [EntityName("Component type")]
    public byte FCode { get; }
    [EntityName("Group number")]
    public int GroupNumber { get; }
    [EntityName("Unit number in the group")]
    public int UnitNumber { get; }
    [EntityName("Date")]
    [EntityConverter(typeof(CliqDateEntityConverter))]
    public ushort Date { get; }
    [EntityName("Time")]
    [EntityConverter(typeof(CliqTimeWithFlagsEntityConverter))]
    public CliqBinaryTimeDto Time { get; }
    [EntityName("CLIQ command")]
    [EntityConverter(typeof(CommandConverter))]
    public byte Command { get; }
    [EntityName("Command status")]
    [EntityConverter(typeof(CommandStatusConverter))]
    public byte CommandStatus { get; }
    public string Warnings { get; }

    /// <summary>
    /// The parameter order differs from the assignment order, which has no effect because each
    /// value goes to its own property.
    /// </summary>
    public ReadNormalAuditEntity(int auditControl, int index, byte fCode, int groupNumber, int unitNumber, ushort date, 
      CliqBinaryTimeDto time, byte command, byte commandStatus, string warnings)
    {
      Index = index;
      AuditControl = auditControl;
      FCode = fCode;
      GroupNumber = groupNumber;
      UnitNumber = unitNumber;
      Date = date;
      Time = time;
      Command = command;
      CommandStatus = commandStatus;
      Warnings = warnings;
    }
  }
}
