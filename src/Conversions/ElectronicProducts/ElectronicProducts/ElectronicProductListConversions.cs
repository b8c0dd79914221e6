using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using Strings;
using Types.ElectronicProducts.ElectronicProductList;
using Types.ElectronicProducts.Firmwares;
using Types.Entities.ElectronicProducts;

namespace Conversions.ElectronicProducts.ElectronicProducts
{
	/// <summary>
	/// Static class holding methods to do conversions on <see cref="ElectronicProductTypeSO"/> and related types.
	/// </summary>
	public static class ElectronicProductListConversions
	{
		/// <summary>
		/// Converts an <see cref="ElectronicProductListItemType"/> to a <see cref="ElectronicProductTypeSO"/>.
		/// </summary>
		/// <param name="itemType">The <see cref="ElectronicProductListItemType"/> value to be converted.</param>
		/// <returns>The corresponding <see cref="ElectronicProductTypeSO"/> (or unknown).</returns>
		public static ElectronicProductTypeSO ElectronicProductListItemTypeToElectronicProductType(ElectronicProductListItemType itemType)
		{
			// Node entries and leaf entries for the same product map to the same product type, so
			// a tree node and its children resolve alike. Group nodes such as NodeASIC2,
			// NodeRemote, NodeASIC2SystemKey, NodeASIC2Key and NodeASIC2Cylinder have no product
			// of their own and fall to Unknown.
			switch (itemType)
			{
				case ElectronicProductListItemType.NodeASIC2AAKey:
				case ElectronicProductListItemType.ASIC2AAKey:
					return ElectronicProductTypeSO.ASIC2AAKey;

				case ElectronicProductListItemType.NodeASIC2DKey:
				case ElectronicProductListItemType.ASIC2DKey:
					return ElectronicProductTypeSO.ASIC2DKey;

				case ElectronicProductListItemType.NodeASIC2CKey:
				case ElectronicProductListItemType.ASIC2CKey:
					return ElectronicProductTypeSO.ASIC2CKey;

				case ElectronicProductListItemType.NodeASIC2NormalKey:
				case ElectronicProductListItemType.ASIC2NormalKey:
					return ElectronicProductTypeSO.ASIC2NormalKey;

				case ElectronicProductListItemType.NodeASIC2DynamicKey:
				case ElectronicProductListItemType.ASIC2DynamicKey:
					return ElectronicProductTypeSO.ASIC2DynamicKey;

				case ElectronicProductListItemType.NodeASIC2IndustrialLock:
				case ElectronicProductListItemType.ASIC2IndustrialLock:
					return ElectronicProductTypeSO.ASIC2IndustrialLock;

				case ElectronicProductListItemType.NodeASIC2NormalLock:
				case ElectronicProductListItemType.ASIC2NormalLock:
					return ElectronicProductTypeSO.ASIC2NormalLock;

				case ElectronicProductListItemType.NodeWallPD:
				case ElectronicProductListItemType.WallPD:
					return ElectronicProductTypeSO.WallPD;

				case ElectronicProductListItemType.NodeMobilePD:
				case ElectronicProductListItemType.MobilePD:
					return ElectronicProductTypeSO.MobilePD;

				// Unknown covers every group node and any item type added later without a case
				// here.
				default:
					return ElectronicProductTypeSO.Unknown;
			}
		}

		/// <summary>
		/// Converts an <see cref="ElectronicProductTypeSO"/> to its corresponding <see cref="ElectronicProductListItemType"/>
		/// </summary>
		/// <param name="electronicProductType">The electroic product type to be converted.</param>
		/// <returns>The <see cref="ElectronicProductListItemType"/> (or unknown).</returns>
		public static ElectronicProductListItemType ElectronicProductTypeToElectronicProductListItemType(ElectronicProductTypeSO electronicProductType)
		{
			// The reverse mapping always yields the leaf item, never the Node variant, so a round
			// trip from a Node item comes back as its leaf item.
			switch (electronicProductType)
			{
				case ElectronicProductTypeSO.ASIC2AAKey:
					return ElectronicProductListItemType.ASIC2AAKey;

				case ElectronicProductTypeSO.ASIC2DKey:
					return ElectronicProductListItemType.ASIC2DKey;

				case ElectronicProductTypeSO.ASIC2CKey:
					return ElectronicProductListItemType.ASIC2CKey;

				case ElectronicProductTypeSO.ASIC2NormalKey:
					return ElectronicProductListItemType.ASIC2NormalKey;

				case ElectronicProductTypeSO.ASIC2DynamicKey:
					return ElectronicProductListItemType.ASIC2DynamicKey;

				case ElectronicProductTypeSO.ASIC2IndustrialLock:
					return ElectronicProductListItemType.ASIC2IndustrialLock;

				case ElectronicProductTypeSO.ASIC2NormalLock:
					return ElectronicProductListItemType.ASIC2NormalLock;

				case ElectronicProductTypeSO.WallPD:
					return ElectronicProductListItemType.WallPD;

				case ElectronicProductTypeSO.MobilePD:
					return ElectronicProductListItemType.MobilePD;

				// Any product type without a list entry, including Unknown, maps back to the
				// Unknown item.
				default:
					return ElectronicProductListItemType.Unknown;
			}
		}

		/// <summary>
		/// Method that converts an <see cref="ElectronicProductListItemType"/> to its corresponding string representation.
		/// </summary>
		/// <param name="itemType">The value to convert.</param>
		/// <returns>The corresponding string (or "Unknown").</returns>
		public static string ElectronicProductListItemTypeToString(ElectronicProductListItemType itemType)
		{
			// Every item, group nodes included, has its own text entry here, unlike the product
			// type mapping above.
			switch (itemType)
			{
				case ElectronicProductListItemType.NodeASIC2:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeASIC2;

				case ElectronicProductListItemType.NodeRemote:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeRemote;

				case ElectronicProductListItemType.NodeASIC2SystemKey:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeASIC2SystemKey;

				case ElectronicProductListItemType.NodeASIC2AAKey:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeASIC2AAKey;

				case ElectronicProductListItemType.NodeASIC2DKey:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeASIC2DKey;

				case ElectronicProductListItemType.NodeASIC2CKey:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeASIC2CKey;

				case ElectronicProductListItemType.NodeASIC2Key:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeASIC2Key;

				case ElectronicProductListItemType.NodeASIC2NormalKey:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeASIC2NormalKey;

				case ElectronicProductListItemType.NodeASIC2DynamicKey:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeASIC2DynamicKey;

				case ElectronicProductListItemType.NodeASIC2Cylinder:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeASIC2Cylinder;

				case ElectronicProductListItemType.NodeASIC2IndustrialLock:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeASIC2IndustrialLock;

				case ElectronicProductListItemType.NodeASIC2NormalLock:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeASIC2NormalLock;

				case ElectronicProductListItemType.NodeWallPD:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeWallPD;

				case ElectronicProductListItemType.NodeMobilePD:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.NodeMobilePD;

				case ElectronicProductListItemType.ASIC2AAKey:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.ASIC2AAKey;

				case ElectronicProductListItemType.ASIC2CKey:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.ASIC2CKey;

				case ElectronicProductListItemType.ASIC2DKey:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.ASIC2DKey;

				case ElectronicProductListItemType.ASIC2NormalKey:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.ASIC2NormalKey;

				case ElectronicProductListItemType.ASIC2DynamicKey:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.ASIC2DynamicKey;

				case ElectronicProductListItemType.ASIC2NormalLock:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.ASIC2NormalLock;

				case ElectronicProductListItemType.ASIC2IndustrialLock:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.ASIC2IndustrialLock;

				case ElectronicProductListItemType.WallPD:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.WallPD;

				case ElectronicProductListItemType.MobilePD:
					return StringHelper.StringGroups.StringGroup_ElectronicProductList.MobilePD;

				// Text for unhandled items comes from the general string group rather than the
				// product list group.
				default:
					return StringHelper.StringGroups.StringGroup_General.Unknown;
			}
		}

		/// <summary>
		/// Converts an <see cref="ElectronicProductTypeSO"/> to its corresponding <see cref="FirmwareType"/> (required in case a firmware update is applicable).
		/// </summary>
		/// <param name="electronicProductType">The electronic product type to be converted.</param>
		/// <returns>The required firmware type for the specified electronic device.</returns>
		public static FirmwareType ElectronicProductTypeToFirmwareTypeNeeded(ElectronicProductTypeSO electronicProductType)
		{
			// Several product types share one firmware image, so this mapping is many to one and
			// cannot be reversed to a single product type.
			switch(electronicProductType)
			{
				// AA, D and C keys all take the plain ASIC2 key firmware.
				case ElectronicProductTypeSO.ASIC2AAKey:
				case ElectronicProductTypeSO.ASIC2DKey:
				case ElectronicProductTypeSO.ASIC2CKey:
					return FirmwareType.ASIC2Key;

				// Normal keys take the dynamic key firmware, the same as dynamic keys.
				case ElectronicProductTypeSO.ASIC2DynamicKey:
				case ElectronicProductTypeSO.ASIC2NormalKey:
					return FirmwareType.ASIC2DynamicKey;

				// Industrial and normal locks share one lock firmware.
				case ElectronicProductTypeSO.ASIC2IndustrialLock:
				case ElectronicProductTypeSO.ASIC2NormalLock:
					return FirmwareType.ASIC2Lock;

				case ElectronicProductTypeSO.WallPD:
					return FirmwareType.WallPD;

				case ElectronicProductTypeSO.MobilePD:
					return FirmwareType.MobilePD;

				// Unknown here means no firmware type is known for the product, and callers get no
				// exception.
				default:
					return FirmwareType.Unknown;
			}
		}

		/// <summary>
		/// Converts an <see cref="ElectronicProductTypeSO"/> to its corresponding <see cref="BootloaderType"/> (required in case a bootloader is needed).
		/// </summary>
		/// <param name="electronicProductType">The electronic product type to be converted.</param>
		/// <returns>The required bootloader type for the specified electronic device.</returns>
		public static BootloaderType ElectronicProductTypeToBootloaderTypeNeeded(ElectronicProductTypeSO electronicProductType)
		{
			// Only the two programming devices have a bootloader; every key and lock falls to
			// Unknown.
			switch (electronicProductType)
			{
				case ElectronicProductTypeSO.WallPD:
					return BootloaderType.WallPD;

				case ElectronicProductTypeSO.MobilePD:
					return BootloaderType.MobilePD;

				default:
					return BootloaderType.Unknown;
			}
		}

		/// <summary>
		/// Converts an <see cref="ASICTypeSO"/> to its corresponding <see cref="DownloaderType"/> (required in case a downloader is needed).
		/// </summary>
		/// <param name="aSICType">The ASIC type to be converted.</param>
		/// <returns>The required downloader type for the specified electronic device.</returns>
		public static DownloaderType ElectronicProductASICTypeToDownloaderTypeNeeded(ASICTypeSO aSICType)
		{
			// Only ASIC1 and ASIC2 have a downloader; any other ASIC type yields Unknown.
			switch (aSICType)
			{
				case ASICTypeSO.ASIC1:
					return DownloaderType.ASIC1;

				case ASICTypeSO.ASIC2:
					return DownloaderType.ASIC2;
				default:
					return DownloaderType.Unknown;
			}
		}
	}
}
