namespace OnlineSOs.Enumerations.Server
{
	/// <summary>
	/// Status of the server
	/// </summary>
	public enum ServerStatusSO
	{
		/// <summary>
		/// Server has errors.
		/// </summary>
		Error=0,
		/// <summary>
		/// Server is working fine.
		/// </summary>
		OK=1
	}
}
