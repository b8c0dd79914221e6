namespace OnlineSOs.Enumerations.Systems
{
	/// <summary>
	/// Different types of the systems.
	/// </summary>
	public enum SystemSOType
	{
		/// <summary>
		/// Unknown or not defined type.
		/// </summary>
		None=0,
		/// <summary>
		/// Standard CLIQ system.
		/// </summary>
		StandardCLIQ=2,
		/// <summary>
		/// CLIQ Go system
		/// </summary>
		CLIQGo=3,
		/// <summary>
		/// New type compared to the old platform, local manager system.
		/// </summary>
		LocalManager=4,

		// Names the conversions use, valued as in SystemType.
		LSM = 28,
		SmartInstaller = 43,
		eCLIQ = 50
	}
}
