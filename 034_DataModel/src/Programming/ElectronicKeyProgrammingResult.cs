using Interfaces.Entities.Systems;
using Interfaces.Programming;

namespace DataModel.Programming
{
	/// <summary>
	/// The electronic key as the server holds it once programmed.
	/// </summary>
	public class ElectronicKeyProgrammingResult : IElectronicKeyProgrammingResult
	{
		public IElectronicKey ElectronicKey { get; set; }
	}
}
