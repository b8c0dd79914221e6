/*
 * Request to program a replacement key, carrying a marking and a UTC offset in seconds with an
 * access token and a token key.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract()]
	public class ProgramReplacementKeyServerMessage
	{
		/// <summary>
		/// TokenKey starts non-null, while AccessToken and Marking stay null.
		/// </summary>
		public ProgramReplacementKeyServerMessage()
		{
			this.TokenKey = new TokenKeySO();
		}

		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public TokenKeySO TokenKey { get; set; }

		[DataMember()]
		public double SecondsUTCOffset { get; set; }

        [DataMember()]
        public string Marking { get; set; }
	}
}
