using Interfaces.Entities.Systems;
using Interfaces.Programming;

namespace DataModel.Programming
{
	/// <summary>
	/// The C key as the server holds it once programmed.
	/// </summary>
	public class CKeyProgrammingResult : ICKeyProgrammingResult
	{
		public ICKey CKey { get; set; }
	}
}
