/*
 * Base type for firmware data, built only through two factories: one for the key port and one for
 * a cylinder whose motor driver type is 0.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
	[CLIQAPIBasicCommands.Diagnostics.Entity.Attribute.EntityHeader("RdFwData - index 0")]
	[CLIQAPIBasicCommands.Diagnostics.Entity.Attribute.EntitySubheader("Read the firmware data ASIC2")]
	public class FirmwareDataEntity
	{
		/// <summary>
		/// The two delays arrive already combined from two payload bytes each.
		/// </summary>
		public static FirmwareDataEntity ForKey(
			short hardTry,
			short delayGoodConditions,
			short delayBadConditions)
		{
			return new KeyFirmwareDataEntity(
				hardTry,
				delayGoodConditions,
				delayBadConditions);
		}

		public static FirmwareDataEntity ForCylinder(
			byte motorDriver,
			byte motorDirection)
		{
			return new CylinderFirmwareDataEntity(
				motorDriver,
				motorDirection);
		}
	}
}
