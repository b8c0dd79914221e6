/*
 * Models the activation and expiration read as two shapes under one shared header: a limited
 * period with start and stop moments, or an unlimited one that only shows a fixed sentence. The
 * limited form pairs each raw date word with its time word in a UShortDateTime, so each converter
 * receives both halves of one moment.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  [EntityHeader("RdExpTime")]
  [EntitySubheader("Read device activation and expiration times")]
  public abstract class ReadExpirationTimeEntity
  {
  }

  public class LimitedExpirationTimeEntity : ReadExpirationTimeEntity
  {
    [EntityName("Start")]
    [EntityConverter(typeof(ReadExpirationStartTimeEntityFieldConverter))]
    public UShortDateTime StartDateTime { get; set; }

    [EntityName("Stop")]
    [EntityConverter(typeof(ReadExpirationStopTimeEntityFieldConverter))]
    public UShortDateTime StopDateTime { get; set; }

    public LimitedExpirationTimeEntity(ushort startDate, ushort startTime, ushort stopDate, ushort stopTime)
    {
      StartDateTime = new UShortDateTime(startDate, startTime);
      StopDateTime = new UShortDateTime(stopDate, stopTime);
    }
  }

  public class UnlimitedExpirationTimeEntity : ReadExpirationTimeEntity
  {
    [EntityConverter(typeof(ToStringEntityFieldConverter))]
    public string Value => "Element works all times";
  }

  /// <summary>
  /// Holds one raw date word and time word as a pair, without decoding either.
  /// </summary>
  public class UShortDateTime
  {
    public UShortDateTime(ushort date, ushort time)
    {
      Date = date;
      Time = time;
    }

    public ushort Date { get; }
    public ushort Time { get; }
  }
}
