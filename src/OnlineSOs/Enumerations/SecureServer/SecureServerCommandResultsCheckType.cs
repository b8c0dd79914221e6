namespace OnlineSOs.Enumerations.SecureServer
{
	/// <summary>
	/// Defines how the results of a secure command are checked.
	/// </summary>
	public enum SecureServerCommandResultsCheckType
	{
		/// <summary>
		/// The command was executed.
		/// </summary>
		Executed = 0,

		/// <summary>
		/// The command was executed successfully.
		/// </summary>
		ExecutedOK = 1,

		/// <summary>
		/// The consistency of the results is checked.
		/// </summary>
		Consistency = 2
	}
}
