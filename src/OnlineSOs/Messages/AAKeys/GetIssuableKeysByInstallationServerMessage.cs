using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	/// <summary>
	/// Recover Keys that can be issue for an installation
	/// </summary>
	[DataContract()]
	public class GetIssuableKeysByInstallationServerMessage
	{
		/// <summary>
		/// IDInstallation defaults to 0 unless it is set.
		/// </summary>
		[DataMember()]
		public string AccessToken { get; set; }
		[DataMember()]
		public int IDInstallation { get; set; }
	}
}
