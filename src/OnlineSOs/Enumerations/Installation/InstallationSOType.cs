namespace OnlineSOs.Enumerations.Installation
{
	/// <summary>
	/// Type of the Installation.
	/// </summary>
	public enum InstallationSOType
	{
		/// <summary>
		/// Unknown type, it's not expected to found this type.
		/// </summary>
		Unknown=0,
		/// <summary>
		/// Installation is on the administration installation
		/// </summary>
		AdministrationTool=1,
		/// <summary>
		/// Installation is on the factory installation
		/// </summary>
		Factory=5,
		/// <summary>
		/// Installation is on CLIQ Express installation.
		/// </summary>
		CLIQExpress=7,

		// Names the conversions use.
		LockingSystem = 8,
		Physical = 9,
		Reseller = 10
	}
}
