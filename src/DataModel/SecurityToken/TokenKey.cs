using Interfaces.ClassFactory;
using Interfaces.SecurityToken;
using Types.General;

namespace DataModel.SecurityToken
{
	/// <summary>
	/// The fields that identify a token key.
	/// </summary>
	public class TokenKey : ITokenKey
	{
		public static IClassFactory ClassFactory { get; set; }

		public AACompanyCode AACompany { get; set; }
		public CLIQFCode FCode { get; set; }
		public int Group { get; set; }
		public string CYMENEX { get; set; }
		public int UID { get; set; }
	}
}
