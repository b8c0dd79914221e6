namespace OnlineSOs.Enumerations.Others
{
	/// <summary>
	/// R-Mode (customer) or Factory mode transfer states.
	/// </summary>
	public enum TransferSystemModeSO
	{
		/// <summary>
		/// Zero means no mode was set or the value is not valid.
		/// </summary>
		Unknown=0,
		/// <summary>Change only the reseller and customer information.</summary>
		RMode=1,
		/// <summary>Change the reseller, customer and installation id.</summary>
		FactoryMode=2
	}
}
