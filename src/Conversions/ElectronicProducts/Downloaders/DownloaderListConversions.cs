using Types.ElectronicProducts.DownloaderList;
using Types.Entities.ElectronicProducts;

namespace Conversions.ElectronicProducts.Downloaders
{
	/// <summary>
	/// Static class holding methods to do conversions on <see cref="DownloaderType"/> and related types.
	/// </summary>
	public static class DownloaderListConversions
	{
		/// <summary>
		/// Method that converts a <see cref="DownloaderListItemType"/> to its string representation.
		/// </summary>
		/// <param name="itemType">The value to convert.</param>
		/// <returns>The text representation of the value (or "Unkown").</returns>
		public static string DownloaderListItemTypeToString(DownloaderListItemType itemType)
		{
			// These texts are fixed literals rather than entries from the string groups, so they
			// are not localized.
			switch (itemType)
			{
				case DownloaderListItemType.Node1:
					return "ASIC 1";

				case DownloaderListItemType.Node2:
					return "ASIC 2";

				case DownloaderListItemType.Downloader1:
					return "ASIC 1 downloader";

				case DownloaderListItemType.Downloader2:
					return "ASIC 2 downloader";

				default:
					return "Unknown";
			}
		}

		/// <summary>
		/// Converts a <see cref="DownloaderListItemType"/> to the corresponding <see cref="DownloaderType"/>.
		/// </summary>
		/// <param name="itemType">The <see cref="DownloaderListItemType"/> to be converted.</param>
		/// <returns>The correspondeing <see cref="DownloaderType"/> (or Unknown if not applicable).</returns>
		public static DownloaderType DownloaderListItemTypeToDownloaderType(DownloaderListItemType itemType)
		{
			// Node and downloader entries for the same ASIC resolve to the same downloader type.
			switch (itemType)
			{
				case DownloaderListItemType.Node1:
				case DownloaderListItemType.Downloader1:
					return DownloaderType.ASIC1;

				case DownloaderListItemType.Node2:
				case DownloaderListItemType.Downloader2:
					return DownloaderType.ASIC2;

				default:
					return DownloaderType.Unknown;
			}
		}

		/// <summary>
		/// Converts a <see cref="DownloaderType"/> to the corresponding <see cref="DownloaderListItemType"/>.
		/// </summary>
		/// <param name="downloaderType">The <see cref="DownloaderType"/> to be converted.</param>
		/// <returns>The corresponding <see cref="DownloaderListItemType"/> (or unknown).</returns>
		public static DownloaderListItemType DownloaderTypeToDownloaderListItemType(DownloaderType downloaderType)
		{
			// This always returns the downloader entry; use the node variant below to get the tree
			// node for the same type.
			switch (downloaderType)
			{
				case DownloaderType.ASIC1:
					return DownloaderListItemType.Downloader1;

				case DownloaderType.ASIC2:
					return DownloaderListItemType.Downloader2;

				default:
					return DownloaderListItemType.Unknown;
			}
		}

		/// <summary>
		/// Converts a <see cref="DownloaderType"/> to its corresponding node (due to old downloaders which didnt have nodes).
		/// </summary>
		/// <param name="downloaderType">The <see cref="DownloaderType"/> to be converted.</param>
		/// <returns>The corresponding node (or unknown).</returns>
		public static DownloaderListItemType DownloaderTypeToNodeDownloaderListItemType(DownloaderType downloaderType)
		{
			// Node entries stand in for downloaders that are listed only under their node.
			switch (downloaderType)
			{
				case DownloaderType.ASIC1:
					return DownloaderListItemType.Node1;

				case DownloaderType.ASIC2:
					return DownloaderListItemType.Node2;

				default:
					return DownloaderListItemType.Unknown;
			}
		}
	}
}
