using Interfaces.FixedReports;

namespace DataModel.Misc
{
	/// <summary>
	/// One row of a PIN/PUK list: the key's identity, name and marking with its PIN and PUK.
	/// </summary>
	public class PinPukListItem : IPinPukListItem
	{
		public string PIN { get; set; }
		public string PUK { get; set; }
		public int CLIQIdentityGroup { get; set; }
		public int CLIQIdentityID { get; set; }
		public string KeyName { get; set; }
		public string KeyMarking { get; set; }
	}
}
