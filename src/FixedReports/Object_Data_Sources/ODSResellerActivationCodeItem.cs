namespace FixedReports.Object_Data_Sources
{
	/// <summary>
	/// Reseller activation data shown on the reseller's activation code receipt.
	/// </summary>
	public class ODSResellerActivationCodeItem
	{
		public string ActivationCode { get; set; }
		public string Name { get; set; }
		public string Email { get; set; }
		public string MobilePhone { get; set; }
	}
}
