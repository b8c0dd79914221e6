using System;
using Interfaces.ClassFactory;
using Interfaces.SecurityToken;
using OnlineSOs.Misc;
using Types.Sessions;

namespace DataModel.SecurityToken
{
	/// <summary>
	/// One session with its access and refresh tokens and the expiration time of each.
	/// </summary>
	public class SecurityTokenSessionInformation : ISecurityTokenSessionInformation
	{
		public static IClassFactory ClassFactory { get; set; }

		public string Username { get; set; }
		public SessionType SessionType { get; set; }
		public DateTime SessionStart { get; set; }
		public ProtectedString AccessToken { get; set; }
		public DateTime AccessTokenExpiration { get; set; }
		public ProtectedString RefreshToken { get; set; }
		public DateTime RefreshTokenExpiration { get; set; }
	}
}
