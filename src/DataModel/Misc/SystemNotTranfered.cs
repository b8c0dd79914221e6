using Interfaces.Misc;

namespace DataModel.Misc
{
	/// <summary>
	/// A system that could not be transferred, with the server's error code.
	/// </summary>
	public class SystemNotTranfered : ISystemNotTranfered
	{
		public string CYMENEX { get; set; }
		public int ErrorCode { get; set; }
	}
}
