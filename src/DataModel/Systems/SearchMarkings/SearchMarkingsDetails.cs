using Interfaces.Services.Replies;
using Types.Systems;

namespace DataModel.Systems.SearchMarkings
{
	/// <summary>
	/// One matching marking and the kind of element that bears it.
	/// </summary>
	public class SearchMarkingsDetails : ISearchMarkingsDetails
	{
		public string Marking { get; set; }
		public SearchMarkingsResultElementType ElementType { get; set; }
	}
}
