/*
 * Holds the name and notes used to create an express installation; both start as empty strings
 * rather than null.
 */
using Interfaces.Services.Installations;

namespace DataModel.Misc.CreateNewInstallation
{
	public class CreateNewExpressInstallationInfo : ICreateNewExpressInstallationInfo
	{
		public CreateNewExpressInstallationInfo()
		{
			Name = "";
			Notes = "";
		}

		public string Name { get; set; }

		public string Notes { get; set; }
	}
}
