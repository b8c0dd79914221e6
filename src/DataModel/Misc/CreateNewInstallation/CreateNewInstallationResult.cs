using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Services.Functionality;
using Interfaces.Services.Installations;

namespace DataModel.Misc.CreateNewInstallation
{
	/// <summary>
	/// Holds what creating a new installation produced; every part is null until set.
	/// </summary>
	public class CreateNewInstallationResult : ICreateNewInstallationResult
	{
		/// <summary>
		/// The user created for the new installation.
		/// </summary>
		public IUser User { get; set; }

		/// <summary>
		/// The new installation.
		/// </summary>
		public IInstallation Installation { get; set; }

		/// <summary>
		/// The new installation rights.
		/// </summary>
		public IInstallationRights InstallationRights { get; set; }

		/// <summary>
		/// The new reseller information.
		/// </summary>
		public IReseller Reseller { get; set; }

		/// <summary>
		/// The new AA key.
		/// </summary>
		public IAAKey AAKey { get; set; }
	}
}
