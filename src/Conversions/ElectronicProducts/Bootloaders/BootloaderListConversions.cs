using Interfaces.Entities.Misc.ElectronicProducts;
using Types.ElectronicProducts.BootloaderList;
using Types.Entities.ElectronicProducts;

namespace Conversions.ElectronicProducts.Bootloaders
{
	/// <summary>
	/// Static class holding methods to do conversions on <see cref="BootloaderType"/> and related types.
	/// </summary>
	public static class BootloaderListConversions
	{
		/// <summary>
		/// Method that converts a <see cref="BootloaderListItemType"/> to its string representation.
		/// </summary>
		/// <param name="itemType">The value to convert.</param>
		/// <returns>The text representation of the value (or "Unkown").</returns>
		public static string BootloaderListItemTypeToString(BootloaderListItemType itemType)
		{
			// These texts are fixed literals rather than entries from the string groups, so they
			// are not localized.
			switch (itemType)
			{
				case BootloaderListItemType.Node1:
					return "Wall PD";

				case BootloaderListItemType.Node2:
					return "Mobile PD";

				case BootloaderListItemType.Bootloader1:
					return "Wall PD Bootloader";

				case BootloaderListItemType.Bootloader2:
					return "Mobile PD Downloader";

				default:
					return "Unknown";
			}
		}

		/// <summary>
		/// Converts a <see cref="BootloaderListItemType"/> to the corresponding <see cref="BootloaderType"/>.
		/// </summary>
		/// <param name="itemType">The <see cref="BootloaderListItemType"/> to be converted.</param>
		/// <returns>The correspondeing <see cref="BootloaderType"/> (or Unknown if not applicable).</returns>
		public static BootloaderType BootloaderListItemTypeToBootloaderType(BootloaderListItemType itemType)
		{
			// Both the node entries and the bootloader entries map to a bootloader type.
			switch (itemType)
			{
				case BootloaderListItemType.Node1:
				case BootloaderListItemType.Bootloader1:
					return BootloaderType.WallPD;

				case BootloaderListItemType.Node2:
				case BootloaderListItemType.Bootloader2:
					return BootloaderType.MobilePD;

				default:
					return BootloaderType.Unknown;
			}
		}

		/// <summary>
		/// Converts a <see cref="BootloaderType"/> to the corresponding <see cref="BootloaderListItemType"/>.
		/// </summary>
		/// <param name="bootloaderType">The <see cref="BootloaderType"/> to be converted.</param>
		/// <returns>The corresponding <see cref="BootloaderListItemType"/> (or unknown).</returns>
		public static BootloaderListItemType BootloaderTypeToBootloaderListItemType(BootloaderType bootloaderType)
		{
			// This gives the bootloader entry, which the conversion above maps back to the type.
			switch (bootloaderType)
			{
				case BootloaderType.WallPD:
					return BootloaderListItemType.Bootloader1;

				case BootloaderType.MobilePD:
					return BootloaderListItemType.Bootloader2;

				default:
					return BootloaderListItemType.Unknown;
			}
		}

		/// <summary>
		/// Converts a <see cref="BootloaderType"/> to its corresponding node (due to old downloaders which didnt have nodes).
		/// </summary>
		/// <param name="bootloaderType">The <see cref="BootloaderType"/> to be converted.</param>
		/// <returns>The corresponding node (or unknown).</returns>
		public static BootloaderListItemType BootloaderTypeToNodeBootloaderListItemType(BootloaderType bootloaderType)
		{
			switch (bootloaderType)
			{
				case BootloaderType.WallPD:
					return BootloaderListItemType.Node1;

				case BootloaderType.MobilePD:
					return BootloaderListItemType.Node2;

				default:
					return BootloaderListItemType.Unknown;
			}
		}

		/// <summary>
		/// Returns a string containing relevant information regarding an <see cref="IElectronicProductCreationInformation"/> class.
		/// </summary>
		/// <param name="creationInfo">The created info. to be converted to a string.</param>
		/// <returns>The converted string.</returns>
		public static string BootloaderCreationInformationToString(IElectronicProductCreationInformation creationInfo)
		{
			// Splitting on spaces with empty entries removed and joining again collapses repeated
			// spaces, so an empty mode or username leaves no double gap. The time uses "hh", a 12
			// hour clock with no AM or PM marker, so 13:05:00 shows as 01:05:00.
			return string.Join(" ", string.Format("{0} by {1} on {2} at {3}", creationInfo.Mode, creationInfo.Username, creationInfo.DateTime.Date.ToString("d"), creationInfo.DateTime.ToString("hh:mm:ss")).Split(new string[] { " " }, global::System.StringSplitOptions.RemoveEmptyEntries));
		}
	}
}
