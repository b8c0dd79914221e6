/*
 * Request to program the key IDRKey with a marking string and a UTC offset in seconds, sent with
 * an access token and a token key.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract()]
	public class ProgramRKeyServerMessage
	{
		/// <summary>
		/// TokenKey starts non-null, while AccessToken and KeyMarking stay null.
		/// </summary>
		public ProgramRKeyServerMessage()
		{ 
			this.TokenKey = new TokenKeySO();
		}

		[DataMember()]
		public string AccessToken { get; set; }
		[DataMember()]
		public TokenKeySO TokenKey { get; set; }
		[DataMember()]
		public int IDRKey { get; set; }
		[DataMember()]
		public string KeyMarking { get; set; }
		[DataMember()]
		public double SecondsUTCOffset { get; set; }
	}
}
