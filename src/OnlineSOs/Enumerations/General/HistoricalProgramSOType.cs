namespace OnlineSOs.Enumerations.General
{
	/// <summary>
	/// Historical programming options.
	/// </summary>
	public enum HistoricalProgramSOType
	{
		/// <summary>
		/// Values 2 to 6 are not used. Factory is 7 and CLIQ Express is 8.
		/// </summary>
		Unknown=0,
		/// <summary>Historical data mode is set to none.</summary>
		None = 1,

		/// <summary>Historical data mode is set to Factory.</summary>
		Factory = 7,

		/// <summary>Historical data mode is set to CLIQ Express.</summary>
		CLIQExpress = 8,
	}
}
