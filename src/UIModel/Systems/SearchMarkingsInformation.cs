/*
 * Holds a marking search request: the text to match and four flags that choose which element kinds
 * to search.
 */
using Interfaces.Services.Replies;

namespace UIModel.Systems
{
	public class SearchMarkingsInformation : ISearchMarkingsInformation
	{
		#region CONSTRUCTORS
		public SearchMarkingsInformation()
		{
			// Every flag starts false, so no element kind is searched until a caller turns one on.
			Marking = "";
			CheckKeys = false;
			CheckCylinders = false;
			CheckCKeys = false;
			CheckRemotePDs = false;
		}
		#endregion

		#region PROPERTIES
		public string Marking
		{
			get;
			set;
		}

		public bool CheckKeys
		{
			get;
			set;
		}

		public bool CheckCylinders
		{
			get;
			set;
		}

		public bool CheckCKeys
		{
			get;
			set;
		}

		public bool CheckRemotePDs
		{
			get;
			set;
		}
		#endregion
	}
}
