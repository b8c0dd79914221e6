/*
 * Holds the four calibration values read from ASIC2, labelled for display by the attributes on
 * each read-only property.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    [EntityHeader("RdHwData - index 1")]
	[EntitySubheader("Read the calibration data ASIC2")]
	public class CalibrationDataEntity
	{
		/// <summary>
		/// The ASIC2 parser fills these from four single payload bytes, so each short holds 0 to
		/// 255 and is never negative.
		/// </summary>
		public CalibrationDataEntity(
			short calibrationData0,
			short calibrationData1,
			short calibrationData2,
			short calibrationData3)
		{
			CalibrationData0 = calibrationData0;
			CalibrationData1 = calibrationData1;
			CalibrationData2 = calibrationData2;
			CalibrationData3 = calibrationData3;
		}

		[EntityName("Calibration data 0")]
		public short CalibrationData0 { get; }

		[EntityName("Calibration data 1")]
		public short CalibrationData1 { get; }

		[EntityName("Calibration data 2")]
		public short CalibrationData2 { get; }

		[EntityName("Calibration data 3")]
		public short CalibrationData3 { get; }
	}
}
