/*
 * Request to check a one-time password for a master key replacement, sending the current PIN and
 * the password as strings.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract()]
	public class ValidateMasterAAKeyReplacementOTPServerMessage
	{
		/// <summary>
		/// TokenKey starts non-null, while the other members stay null until assigned.
		/// </summary>
		public ValidateMasterAAKeyReplacementOTPServerMessage()
		{ 
			this.TokenKey = new TokenKeySO();
		}

		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public TokenKeySO TokenKey { get; set; }

		[DataMember()]
		public string CurrentPIN { get; set; }

		[DataMember()]
		public string OTPassword { get; set; }
	}
}
