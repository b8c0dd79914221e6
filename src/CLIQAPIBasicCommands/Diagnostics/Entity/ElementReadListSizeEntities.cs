/*
 * Four element-specific variants of the list size result, each extending ReadListSizeEntity. Every
 * constructor takes all six sizes and six entry counts and forwards ten of them to the base. It
 * keeps slots 2 and 5 itself, because slot 2 is abstract in the base and slot 5 is overridden here
 * with new auto-properties. The variants differ only in the EntityName labels they put on those
 * two slots, while the base supplies the shared LOT, N_Audit, F_Audit and SysLog labels.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  /// <summary>
  /// Slot 2 is labelled as LOUK; slot 5 is overridden but has no EntityName attribute of its own in
  /// this class.
  /// </summary>
  public class CylinderReadListSizeEntity : ReadListSizeEntity
  {
    private const string LOUK = "LOUK";

    /// <summary>
    /// Slots 2 and 5 must be assigned here. Each overriding auto-property has its own backing
    /// field, and the getter never reads the copy of slot 5 the base stored, so without these lines
    /// the properties would read 0.
    /// </summary>
    public CylinderReadListSizeEntity(
      ushort listSize1,
      ushort listSize2,
      ushort listSize3,
      ushort listSize4,
      ushort listSize5,
      ushort listSize6,
      ushort entries1,
      ushort entries2,
      ushort entries3,
      ushort entries4,
      ushort entries5,
      ushort entries6)
      : base(listSize1, listSize3, listSize4, listSize5, listSize6, entries1, entries3, entries4, entries5, entries6)
    {
      ListSize2 = listSize2;
      Entries2 = entries2;
      ListSize5 = listSize5;
      Entries5 = entries5;
    }

    [EntityName("LOUK size")]
    public override ushort ListSize2 { get; }

    [EntityName("LOUK entries")]
    public override ushort Entries2 { get; }
    
    public override ushort ListSize5 { get; }

    public override ushort Entries5 { get; }
  }

  public class SystemKeyReadListSizeEntity : ReadListSizeEntity
  {
    private const string LOUL = "LOUL";

    public SystemKeyReadListSizeEntity(
      ushort listSize1,
      ushort listSize2,
      ushort listSize3,
      ushort listSize4,
      ushort listSize5,
      ushort listSize6,
      ushort entries1,
      ushort entries2,
      ushort entries3,
      ushort entries4,
      ushort entries5,
      ushort entries6)
      : base(listSize1, listSize3, listSize4, listSize5, listSize6, entries1, entries3, entries4, entries5, entries6)
    {
      ListSize2 = listSize2;
      Entries2 = entries2;
      ListSize5 = listSize5;
      Entries5 = entries5;
    }

    [EntityName("LOUL size")]
    public override ushort ListSize2 { get; }

    [EntityName("LOUL entries")]
    public override ushort Entries2 { get; }

    /// <summary>
    /// This label is built from the base constant AT_Buffer and reads "AT_Buffer size", the same
    /// text KeyReadListSizeEntity writes as a literal.
    /// </summary>
    [EntityName(AT_Buffer + " size")]
    public override ushort ListSize5 { get; }

    [EntityName(AT_Buffer + " entries")]
    public override ushort Entries5 { get; }
  }

  public class KeyReadListSizeEntity : ReadListSizeEntity
  {
    public KeyReadListSizeEntity(
      ushort listSize1,
      ushort listSize2,
      ushort listSize3,
      ushort listSize4,
      ushort listSize5,
      ushort listSize6,
      ushort entries1,
      ushort entries2,
      ushort entries3,
      ushort entries4,
      ushort entries5,
      ushort entries6)
      : base(listSize1, listSize3, listSize4, listSize5, listSize6, entries1, entries3, entries4, entries5, entries6)
    {
      ListSize2 = listSize2;
      Entries2 = entries2;
      ListSize5 = listSize5;
      Entries5 = entries5;
    }

    [EntityName("LOAL size")]
    public override ushort ListSize2 { get; }

    [EntityName("LOAL entries")]
    public override ushort Entries2 { get; }

    [EntityName("AT_Buffer size")]
    public override ushort ListSize5 { get; }

    [EntityName("AT_Buffer entries")]
    public override ushort Entries5 { get; }
  }
  
  public class KeyWithScheduleListSizeEntity : ReadListSizeEntity
  {
    private const string Schedule = "Schedule";
    
    public KeyWithScheduleListSizeEntity(
      ushort listSize1,
      ushort listSize2,
      ushort listSize3,
      ushort listSize4,
      ushort listSize5,
      ushort listSize6,
      ushort entries1,
      ushort entries2,
      ushort entries3,
      ushort entries4,
      ushort entries5,
      ushort entries6)
      : base(listSize1, listSize3, listSize4, listSize5, listSize6, entries1, entries3, entries4, entries5, entries6)
    {
      
      ListSize2 = listSize2;
      Entries2 = entries2;
      ListSize5 = listSize5;
      Entries5 = entries5;
    }

    [EntityName("LOAL entries")]
    public override ushort Entries2 { get; }

    [EntityName("LOAL size")]
    public override ushort ListSize2 { get; }

    /// <summary>
    /// Here slot 5 is labelled as the schedule list instead of the AT_Buffer label the base gives
    /// it.
    /// </summary>
    [EntityName("Schedule size")]
    public override ushort ListSize5 { get; }

    [EntityName("Schedule entries")]
    public override ushort Entries5 { get; }
  }
}
