namespace FixedReports.Object_Data_Sources
{
	/// <summary>
	/// Customer activation data of the active system shown on the activation code receipt.
	/// </summary>
	public class ODSCustomerActivationCodeItem
	{
		public string ActivationCode { get; set; }
		public string Number { get; set; }
		public string Name { get; set; }
		public string Email { get; set; }
		public string MobilePhone { get; set; }
		public string Address1 { get; set; }
		public string Address2 { get; set; }
		public string City { get; set; }
		public string Country { get; set; }
		public string State { get; set; }
		public string ZipCode { get; set; }
	}
}
