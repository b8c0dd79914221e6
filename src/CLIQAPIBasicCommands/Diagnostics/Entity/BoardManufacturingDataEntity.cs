/*
 * Holds the four 16-bit values read from the ASIC2 board manufacturing data, each labelled for
 * display through attributes and fixed once the object is built.
 */
using System;
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using Convert = CLIQAPIBasicCommands.Diagnostics.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    [EntityHeader("RdHwData - index 4")]
	[EntitySubheader("Read the board manufacturing data ASIC2")]
	public class BoardManufacturingDataEntity
	{
		/// <summary>
		/// The ASIC2 parser passes single payload bytes into these short parameters, so each value
		/// arrives widened from a byte and lies in 0 to 255.
		/// </summary>
		public BoardManufacturingDataEntity(
			short boardManufacturingData0,
			short boardManufacturingData1,
			short boardManufacturingData2,
			short boardManufacturingData3)
		{
			BoardManufacturingData0 = boardManufacturingData0;
			BoardManufacturingData1 = boardManufacturingData1;
			BoardManufacturingData2 = boardManufacturingData2;
			BoardManufacturingData3 = boardManufacturingData3;
		}

		[EntityName("PCB ID number")]
		public short BoardManufacturingData0 { get; }

		[EntityName("PCB version")]
		public short BoardManufacturingData1 { get; }

		[EntityName("Component version")]
		public short BoardManufacturingData2 { get; }

		[EntityName("Component code")]
		public short BoardManufacturingData3 { get; }
	}
}
