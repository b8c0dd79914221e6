using Interfaces.Entities.ElectronicProducts;

namespace DataModel.ElectronicProducts
{
	/// <summary>
	/// The counters of an electronic products import: whether it is done, and how many products
	/// were new, updated or ignored.
	/// </summary>
	public class ImportElectronicProductsStatistics : IImportElectronicProductsStatistics
	{
		public bool Done { get; set; }
		public int News { get; set; }
		public int Updated { get; set; }
		public int Ignored { get; set; }
	}
}
