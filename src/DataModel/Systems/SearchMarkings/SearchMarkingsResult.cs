using System.Collections.ObjectModel;
using Interfaces.Services.Replies;

namespace DataModel.Systems.SearchMarkings
{
	/// <summary>
	/// One system found by a marking search, with the matching markings; the list starts empty,
	/// not null.
	/// </summary>
	public class SearchMarkingsResult : ISearchMarkingsResult
	{
		public string CYMENEX { get; set; }
		public int SystemID { get; set; }
		public string InstallationName { get; set; }
		public int InstallationID { get; set; }
		public ObservableCollection<ISearchMarkingsDetails> Details { get; set; } = new ObservableCollection<ISearchMarkingsDetails>();
	}
}
