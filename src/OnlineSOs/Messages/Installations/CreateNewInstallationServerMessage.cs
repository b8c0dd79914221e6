/*
 * Request contract for creating an installation. It carries the caller's access token, a username
 * and language, the installation's name and notes, the reseller's contact and identification
 * details, and an InstallationRightsSO.
 */
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Installations
{
	[DataContract]
	public class CreateNewInstallationServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public string UserLanguage { get; set; }

		[DataMember]
		public string InstallationName { get; set; }

		[DataMember]
		public string InstallationNotes { get; set; }

		[DataMember]
		public string ResellerName { get; set; }

		[DataMember]
		public string ResellerMobilePhone { get; set; }

		/// <summary>
		/// The phone prefix travels separately from the number held in ResellerMobilePhone.
		/// </summary>
		[DataMember]
		public string ResellerMobilePhonePrefix { get; set; }

		[DataMember]
		public string ResellerEmail { get; set; }

		[DataMember]
		public string ResellerCountryCode { get; set; }

		[DataMember]
		public string ResellerNumber { get; set; }

		[DataMember]
		public InstallationRightsSO InstallationRights { get; set; }

		/// <summary>
		/// Every string and InstallationRights stay null until they are set, because this
		/// constructor assigns nothing.
		/// </summary>
		public CreateNewInstallationServerMessage() { }
	}
}
