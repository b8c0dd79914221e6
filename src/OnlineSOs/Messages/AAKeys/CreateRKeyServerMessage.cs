/*
 * Request to create a key for an installation; the constructor starts AccessToken empty and
 * IDInstallation at 0.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract()]
	public class CreateRKeyServerMessage
	{
		public CreateRKeyServerMessage()
		{
			this.AccessToken = "";
			this.IDInstallation = 0;
		}

		[DataMember()]
		public string AccessToken { get; set; }
		[DataMember()]
		public int IDInstallation { get; set; }
	}
}
