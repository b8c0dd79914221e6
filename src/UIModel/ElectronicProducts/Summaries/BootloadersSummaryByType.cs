using Interfaces.Entities.ElectronicProducts.Summaries;

namespace UIModel.ElectronicProducts.Summaries
{
	/// <summary>
	/// Counts of bootloaders split by kind.
	/// </summary>
	public class BootloadersSummaryByType : IBootloadersSummaryByType
	{
		public int MobilePD { get; set; }
		public int WallPD { get; set; }
	}
}
