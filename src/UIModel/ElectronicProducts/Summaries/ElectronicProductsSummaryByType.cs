using Interfaces.Entities.ElectronicProducts.Summaries;

namespace UIModel.ElectronicProducts.Summaries
{
	/// <summary>
	/// Counts of electronic products split by kind.
	/// </summary>
	public class ElectronicProductsSummaryByType : IElectronicProductsSummaryByType
	{
		public int ASIC2_AAKeys { get; set; }
		public int ASIC2_CKeys { get; set; }
		public int ASIC2_NormalKeys { get; set; }
		public int ASIC2_DynamicKeys { get; set; }
		public int ASIC2_NormalLocks { get; set; }
		public int WallPDs { get; set; }
		public int MobilePDs { get; set; }
	}
}
