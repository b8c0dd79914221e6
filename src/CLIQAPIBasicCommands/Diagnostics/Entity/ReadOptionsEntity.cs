/*
 * Models the element options read. The raw COPT and AAOPT byte arrays are shown as summaries, and
 * each ElementOptionCollection holds one decoded group with a name, a raw integer value and a list
 * of name and value pairs, rendered by OptionConverter. ReadExtendedOptionsEntity adds one more
 * collection, COptionPvet, and overrides the virtual AA members only to return the base values.
 */
using System.Collections.Generic;
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  [EntityHeader("RdOpt")]
  [EntitySubheader("Read element options")]
  public class ReadOptionsEntity
  {
    /// <summary>
    /// The raw COPT bytes are shown only as a summary through ByteArraySummaryConverter; the
    /// decoded groups that follow present their meaning.
    /// </summary>
    [EntityName("COPT")]
    [EntityConverter(typeof(ByteArraySummaryConverter))]
    public byte[] COptions { get; }
    
    [EntityConverter(typeof(OptionConverter))]
    public ElementOptionCollection COption1 { get; }
    
    [EntityConverter(typeof(OptionConverter))]
    public ElementOptionCollection COption2 { get; }
    
    [EntityConverter(typeof(OptionConverter))]
    public ElementOptionCollection COption_3_4 { get; }
    
    [EntityConverter(typeof(OptionConverter))]
    public ElementOptionCollection COption5 { get; }
    
    [EntityConverter(typeof(OptionConverter))]
    public ElementOptionCollection COption6 { get; }
    
    [EntityConverter(typeof(OptionConverter))]
    public ElementOptionCollection COption7 { get; }
    
    [EntityConverter(typeof(OptionConverter))]
    public ElementOptionCollection AuditRepeatTime { get; }
    
    /// <summary>
    /// The AA members are virtual so a subclass can replace them; the only override here forwards
    /// to these getters.
    /// </summary>
    [EntityName("AAOPT")]
    [EntityConverter(typeof(ByteArraySummaryConverter))]
    public virtual byte[] AaOptions { get; }
    
    [EntityConverter(typeof(OptionConverter))]
    public virtual ElementOptionCollection AAOption1 { get; }
    
    [EntityConverter(typeof(OptionConverter))]
    public virtual ElementOptionCollection AAOption2 { get; }
    
    [EntityConverter(typeof(OptionConverter))]
    public virtual ElementOptionCollection AAOption3 { get; }
    
    [EntityConverter(typeof(OptionConverter))]
    public virtual ElementOptionCollection AAOption4 { get; }

    /// <summary>
    /// Array and collection references are stored as passed, not copied, so a later change to the
    /// caller's arrays shows through this entity.
    /// </summary>
    public ReadOptionsEntity(
      byte[] cOptions, 
      ElementOptionCollection cOption1, 
      ElementOptionCollection cOption2, 
      ElementOptionCollection cOption_3_4, 
      ElementOptionCollection cOption5, 
      ElementOptionCollection cOption6, 
      ElementOptionCollection cOption7, 
      ElementOptionCollection auditRepeatTime, 
      byte[] aaOptions, 
      ElementOptionCollection aaOption1, 
      ElementOptionCollection aaOption2, 
      ElementOptionCollection aaOption3, 
      ElementOptionCollection aaOption4)
    {
      COptions = cOptions;
      AuditRepeatTime = auditRepeatTime;
      COption1 = cOption1;
      COption2 = cOption2;
      COption_3_4 = cOption_3_4;
      COption5 = cOption5;
      COption6 = cOption6;
      COption7 = cOption7;
      AaOptions = aaOptions;
      AAOption1 = aaOption1;
      AAOption2 = aaOption2;
      AAOption3 = aaOption3;
      AAOption4 = aaOption4;
    }
  }

  public class ReadExtendedOptionsEntity : ReadOptionsEntity
  {
    [EntityConverter(typeof(OptionConverter))]
    public ElementOptionCollection COptionPvet { get; }
    
    /// <summary>
    /// Each override returns the base value, so the data is what was given to the base constructor;
    /// these overrides have no attributes of their own here.
    /// </summary>
    public override byte[] AaOptions => base.AaOptions;

    public override ElementOptionCollection AAOption1 => base.AAOption1;
    
    public override ElementOptionCollection AAOption2 => base.AAOption2;

    public override ElementOptionCollection AAOption3 => base.AAOption3;

    public override ElementOptionCollection AAOption4 => base.AAOption4;

    public ReadExtendedOptionsEntity(byte[] cOptions, 
      ElementOptionCollection cOption1,
      ElementOptionCollection cOption2,
      ElementOptionCollection cOption_3_4,
      ElementOptionCollection cOption5,
      ElementOptionCollection cOption6, 
      ElementOptionCollection cOption7,
      ElementOptionCollection auditRepeatTime,
      byte[] aaOptions, 
      ElementOptionCollection aaOption1, 
      ElementOptionCollection aaOption2, 
      ElementOptionCollection aaOption3, 
      ElementOptionCollection aaOption4, 
      ElementOptionCollection cOptionPvet) : base(cOptions, cOption1, cOption2, cOption_3_4, cOption5, cOption6, cOption7, auditRepeatTime, aaOptions, aaOption1, aaOption2, aaOption3, aaOption4)
    {
      COptionPvet = cOptionPvet;
    }
  }

  /// <summary>
  /// A named group of decoded options: the flag argument becomes Name and rawValue becomes Value.
  /// </summary>
  public class ElementOptionCollection
  {
    public string Name { get; }
    public int Value { get; }
    /// <summary>
    /// Kept as the IEnumerable passed in; if that is a deferred query, each enumeration runs it
    /// again.
    /// </summary>
    public IEnumerable<ElementOption> Options { get; }

    public ElementOptionCollection(string flag, int rawValue, IEnumerable<ElementOption> options)
    {
      Name = flag;
      Value = rawValue;
      Options = options;
    }
  }
  
  /// <summary>
  /// A single decoded option held as a pair of display strings.
  /// </summary>
  public class ElementOption
  {
    public ElementOption(string name, string value)
    {
      Name = name;
      Value = value;
    }

    public string Name { get; }
    public string Value { get; }
  }
}
