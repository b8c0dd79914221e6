using Interfaces.SecurityToken;

namespace DataModel.SecurityToken
{
	/// <summary>
	/// The active sessions of one user name: how many, and the first one's details.
	/// </summary>
	public class SecurityTokenSessionByUsernameInformation : ISecurityTokenSessionByUsernameInformation
	{
		public string Username { get; set; }
		public int NumberOfActiveSessions { get; set; }
		public ISecurityTokenSessionInformation FirstSessionInformation { get; set; }
	}
}
