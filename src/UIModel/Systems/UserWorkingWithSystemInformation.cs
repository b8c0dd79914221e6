/*
 * Describes a user and the installation they are linked to, as plain settable properties.
 */
using DataModel.Misc;
using Interfaces.Entities.Misc;
using Interfaces.Services.Systems;

namespace UIModel.Systems
{

	public class UserWorkingWithSystemInformation : IUserWorkingWithSystemInformation
	{
		/// <summary>
		/// Starts with zero IDs, empty strings and a new PersonName, so no property is null until a
		/// caller assigns one.
		/// </summary>
		public UserWorkingWithSystemInformation()
		{
			IDUser = 0;
			Username = "";

			PersonName = new PersonName();

			IDInstallation = 0;
			InstallationName = "";
		}

		public int IDUser { get; set; }
		public string Username { get; set; }

		public IPersonName PersonName { get; set; }


		public int IDInstallation { get; set; }
		public string InstallationName { get; set; }
	}


}
