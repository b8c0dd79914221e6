/*
 * Holds the username and language for a new installation's user; both start as empty strings
 * rather than null.
 */
using Interfaces.Services.Installations;

namespace DataModel.Misc.CreateNewInstallation
{
	public class CreateNewInstallationUserInformation : ICreateNewInstallationUserInformation
	{
		public CreateNewInstallationUserInformation()
		{
			Username = "";
			Language = "";
		}

		public string Username { get; set; }

		public string Language { get; set; }
	}
}
