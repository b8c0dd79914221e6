using System.Collections.ObjectModel;
using Interfaces.Services.Replies;

namespace DataModel.Systems.SearchMarkings
{
	/// <summary>
	/// The systems whose markings match a search filter; the list starts empty, not null.
	/// </summary>
	public class SearchMarkingsResults : ISearchMarkingsResults
	{
		public string Filter { get; set; }
		public ObservableCollection<ISearchMarkingsResult> Results { get; set; } = new ObservableCollection<ISearchMarkingsResult>();
	}
}
