/*
 * Abstract base for the list size read, pairing a size and an entry count for each of six lists
 * numbered 1 to 6. Slots 1, 3, 4 and 6 are stored and labelled here. Slot 2 is abstract, so each
 * subclass supplies both its value and its label, and slot 5 is virtual, so a subclass may relabel
 * it.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  [EntityHeader("RdListSize")]
  [EntitySubheader("Read the list size information")]
  public abstract class ReadListSizeEntity
  {
    protected const string ListSize = "size";
    protected const string Entries = "entries";
    protected const string LOT = "LOT";
    protected const string LOAL = "LOAL";
    private const string N_Audit = "N_Audit";
    private const string F_Audit = "F_Audit";
    protected const string AT_Buffer = "AT_Buffer";
    private const string SysLog = "SysLog";

    [EntityName("LOT size")]
    public ushort ListSize1 { get; }

    public abstract ushort ListSize2 { get; }
    
    [EntityName("N_Audit size")]
    public ushort ListSize3 { get; }
    
    [EntityName("F_Audit size")]
    public ushort ListSize4 { get; }

    [EntityName("AT_Buffer size")]
    public virtual ushort ListSize5 { get; }
    
    [EntityName("SysLog size")]
    public ushort ListSize6 { get; }

    [EntityName("LOT entries")]
    public ushort Entries1 { get; }

    public abstract ushort Entries2 { get; }
    
    [EntityName("N_Audit entries")]
    public ushort Entries3 { get; }
    
    [EntityName("F_Audit entries")]
    public ushort Entries4 { get; }
    
    [EntityName("AT_Buffer entries")]
    public virtual ushort Entries5 { get; }
    
    [EntityName("SysLog entries")]
    public ushort Entries6 { get; }

    /// <summary>
    /// Takes ten values and skips slot 2, which has no storage in this class. A subclass that
    /// overrides slot 5 must keep its own copy, because the value set here is then hidden behind
    /// the override.
    /// </summary>
    public ReadListSizeEntity(
      ushort listSize1,
      ushort listSize3,
      ushort listSize4,
      ushort listSize5,
      ushort listSize6,
      ushort entries1,
      ushort entries3,
      ushort entries4,
      ushort entries5,
      ushort entries6)
    {
      ListSize1 = listSize1;
      ListSize3 = listSize3;
      ListSize4 = listSize4;
      ListSize5 = listSize5;
      ListSize6 = listSize6;
      Entries1 = entries1;
      Entries3 = entries3;
      Entries4 = entries4;
      Entries5 = entries5;
      Entries6 = entries6;
    }
  }
}
