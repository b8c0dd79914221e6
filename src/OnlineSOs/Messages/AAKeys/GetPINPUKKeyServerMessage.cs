/*
 * Request for the PIN and PUK of the key IDAAKey, sent with a token key, an access token and an F
 * code.
 */
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract()]
	public class GetPINPUKKeyServerMessage
	{
		/// <summary>
		/// Sets nothing, so TokenKey, AccessToken and FCode stay null until assigned.
		/// </summary>
		public GetPINPUKKeyServerMessage()
		{ 
		}

		[DataMember()]
		public TokenKeySO TokenKey { get; set; }

		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public int IDAAKey { get; set; }

		[DataMember()]
		public CLIQFCodeSO FCode { get; set; }
	}
}
