/*
 * Holds wafer data from the hardware read at index 0: the wafer sort date as separate year, month
 * and day numbers, the lot identifier as raw bytes rendered by WaferLotAsciiConverter, the wafer
 * number, and the die's X and Y coordinates. The constructor stores every value as passed and
 * keeps the caller's byte array rather than a copy.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  [EntityHeader("RdHwData - index 0")]
  [EntitySubheader("Read the wafer data ASIC2")]
  public class WaferDataEntity
  {
    [EntityName("Wafer sort year")]
    public short WaferSortYear { get; }

    [EntityName("Wafer sort month")]
    public short WaferSortMonth { get; }

    [EntityName("Wafer sort day")]
    public short WaferSortDay { get; }

    [EntityName("Wafer lot ASCII")]
    [EntityConverter(typeof(WaferLotAsciiConverter))]
    public byte[] WaferLotAscii { get; }

    [EntityName("Wafer number")]
    public short WaferNumber { get; }

    [EntityName("Die X coordinate")]
    public short DieXCoordinate { get; }

    [EntityName("Die Y coordinate")]
    public short DieYCoordinate { get; }

    public WaferDataEntity(
      short waferSortYear, short waferSortMonth, short waferSortDay, 
      byte[] waferLotAscii,
      short waferNumber, 
      short dieXCoordinate, 
      short dieYCoordinate)
    {
      WaferSortYear = waferSortYear;
      WaferSortMonth = waferSortMonth;
      WaferSortDay = waferSortDay;
      WaferLotAscii = waferLotAscii;
      WaferNumber = waferNumber;
      DieXCoordinate = dieXCoordinate;
      DieYCoordinate = dieYCoordinate;
    }
  }
}
