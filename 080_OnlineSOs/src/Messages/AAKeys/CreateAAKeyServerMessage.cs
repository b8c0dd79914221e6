using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	/// <summary>
	/// Creates a key under the given TokenKey.
	/// </summary>
	[DataContract()]
	public class CreateAAKeyServerMessage
	{
		private TokenKeySO _TokenKey;

		/// <summary>
		/// This sets the private field, not the TokenKey property, so TokenKey stays null until it
		/// is assigned.
		/// </summary>
		public CreateAAKeyServerMessage()
		{
			this.AccessToken = "";
			this._TokenKey = new TokenKeySO();
		}

		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public TokenKeySO TokenKey { get; set; }
	}
}
