using Interfaces.Entities.Misc;

namespace DataModel.Misc
{
	/// <summary>
	/// The privacy policy a user is asked to read, and whether the user has read it.
	/// </summary>
	public class EULAManagementItem : IEULAManagementItem
	{
		public byte[] PrivacyPolicy { get; set; }
		public bool HasRead { get; set; }
	}
}
