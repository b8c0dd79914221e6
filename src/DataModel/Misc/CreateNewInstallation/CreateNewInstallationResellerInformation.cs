/*
 * Holds reseller contact details for creating a new installation: name, mobile phone and its
 * prefix, email, country code and reseller number. The constructor sets each one to an empty
 * string, so none starts null, and the setters accept any value.
 */
using Interfaces.Services.Installations;

namespace DataModel.Misc.CreateNewInstallation
{
	public class CreateNewInstallationResellerInformation : ICreateNewInstallationResellerInformation
	{
		public CreateNewInstallationResellerInformation()
		{
			Name = "";
			MobilePhone = "";
			MobilePhonePrefix = "";
			Email = "";
			CountryCode = "";
			ResellerNumber = "";
		}

		public string Name { get; set; }

		public string MobilePhone { get; set; }

		public string MobilePhonePrefix { get; set; }

		public string Email { get; set; }

		public string CountryCode { get; set; }

		public string ResellerNumber { get; set; }
	}
}
