using Interfaces.Entities.ElectronicProducts.Summaries;

namespace UIModel.ElectronicProducts.Summaries
{
	/// <summary>
	/// Counts of firmwares split by kind.
	/// </summary>
	public class FirmwaresSummaryByType : IFirmwaresSummaryByType
	{
		public int ASIC2_SystemKeys { get; set; }
		public int ASIC2_Keys { get; set; }
		public int ASIC2_Cylinders { get; set; }
		public int WallPD { get; set; }
		public int MobilePD { get; set; }
	}
}
