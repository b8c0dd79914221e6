using Interfaces.Entities.Systems;
using Types.General;

namespace DataModel.Systems
{
	/// <summary>
	/// The generator of system CYMENEX numbers: a prefix and a counter padded to NumDigits.
	/// </summary>
	public class SystemCYMENEXGenerator : ISystemCYMENEXGenerator
	{
		public int ID { get; set; }
		public string Prefix { get; set; }
		public int NumDigits { get; set; }
		public long StartingCounter { get; set; }
		public long CurrentCounter { get; set; }
		public AACompanyCode CompanyCode { get; set; }
		public int RecordVersion { get; set; }

		public ISystemCYMENEXGenerator Clone()
		{
			ISystemCYMENEXGenerator output = new SystemCYMENEXGenerator();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ISystemCYMENEXGenerator target)
		{
			target.ID = ID;
			target.Prefix = Prefix;
			target.NumDigits = NumDigits;
			target.StartingCounter = StartingCounter;
			target.CurrentCounter = CurrentCounter;
			target.CompanyCode = CompanyCode;
			target.RecordVersion = RecordVersion;
		}
	}
}
