/*
 * Request contract that carries only the access token of the user being checked.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Others
{
	[DataContract]
	public class CheckUserHasReadEULAServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		public CheckUserHasReadEULAServerMessage() { }
	}
}
