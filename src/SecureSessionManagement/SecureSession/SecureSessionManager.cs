using System.Collections.Generic;
using CLIQAPIUtils.DataProtection;
using SecureSessionManagement.SessionManager;
using CustomExceptions.Online.SecureServer.SecureServerSessions;

namespace SecureSessionManagement.SecureSession
{
    /// <summary>
    /// This class manages all the secure sessions the SecureInteractServer is handling.
    /// </summary>
    public static class SecureSessionManager
	{
		#region Public methods
		/// <summary>
		/// Adds a new secure session to the SecureSessionManager object.
		/// If an entry with the same SecureSessionTokenKeyInformation signature already exists, the previous
		/// one will be deleted.
		/// </summary>
		/// <param name="tokenKeyInfo"></param>
		/// <param name="sessionKey2"></param>
		/// <param name="ksys"></param>
		public static void AddSecureSession(SecureSessionTokenKeyInformation tokenKeyInfo, CLIQAPIProtectedBytes sessionKey2, CLIQAPIProtectedBytes ksys)
		{
			// Use an internal class for handling session information
			SecureSessionInformation newSessionInfo = new SecureSessionInformation(tokenKeyInfo, sessionKey2, ksys);

			// Retrieve the signature an check if the signature already exists
			string signature = newSessionInfo.GetTokenKeySignature();
			// Deleting first lets Add succeed, so a new session for the same token key replaces
			// the old one.
			if(ExistsSecureSession(signature))
            {
				DeleteSecureSession(signature);
			}

			_SecureSessions.Add(signature, newSessionInfo);
		}
		/// <summary>
		/// Returns a current secure session
		/// </summary>
		/// <param name="tokenKeyInformation"></param>
		/// <returns></returns>
		public static SecureSessionInformation GetSecureSession(SecureSessionTokenKeyInformation tokenKeyInformation)
		{
			string signature = tokenKeyInformation.GetSignature();

			SecureSessionInformation secureSessionInfo = null;
			if(_SecureSessions.TryGetValue(signature,out secureSessionInfo))
			{
				return secureSessionInfo;
			}

			// Unlike ExistsSecureSession, this throws when no session is found, so callers that
			// are unsure should check first.
			throw new OnlineSecureServerSessionsSessionNotFoundException();
		}
		/// <summary>
		/// Check if there is a secure session with an specific SecureSessionTokenKeyInformation.
		/// </summary>
		/// <param name="tokenKeyInformation">The SecureSessionTokenKeyInformation used to search for the session.</param>
		/// <returns>True if found, false if not found</returns>
		public static bool ExistsSecureSession(SecureSessionTokenKeyInformation tokenKeyInformation)
		{
			string signature = tokenKeyInformation.GetSignature();

			SecureSessionInformation secureSessionInfo = null;
			if (_SecureSessions.TryGetValue(signature, out secureSessionInfo))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Check if there is a secure session with an specific signature.
		/// </summary>
		/// <param name="tokenKeySignature">The SecureSessionTokenKeyInformation signature used to search for the session.</param>
		/// <returns>True if found, false if not found</returns>
		public static bool ExistsSecureSession(string tokenKeySignature)
		{
			SecureSessionInformation secureSessionInfo = null;
			if (_SecureSessions.TryGetValue(tokenKeySignature, out secureSessionInfo))
			{
				return true;
			}

			return false;
		}
		/// <summary>
		/// Updates the session key A2.
		/// </summary>
		/// <param name="tokenKeyInformation">The SecureSessionTokenKeyInformation used to search for the session.</param>
		/// <param name="sessionKeyA2"></param>
		public static void UpdateSessionKeyA2(SecureSessionTokenKeyInformation tokenKeyInformation, CLIQAPIProtectedBytes sessionKeyA2)
		{
			// Setting the key through the property also refreshes LastUsed on the session.
			GetSecureSession(tokenKeyInformation).SessionKey2 = sessionKeyA2;
		}
		/// <summary>
		/// Deletes a current secure session
		/// </summary>
		/// <param name="tokenKeyInformation">The SecureSessionTokenKeyInformation</param>
		/// <returns></returns>
		public static void DeleteSecureSession(SecureSessionTokenKeyInformation tokenKeyInformation)
		{
			string signature = tokenKeyInformation.GetSignature();

			SecureSessionInformation secureSessionInfo = null;

			// Deleting a session that does not exist throws; it is not a no-op.
			if(!_SecureSessions.TryGetValue(signature, out secureSessionInfo))
            {
				throw new OnlineSecureServerSessionsSessionNotFoundException();
			}

			_SecureSessions.Remove(signature);
		}
		/// <summary>
		/// Deletes a current secure session
		/// </summary>
		/// <param name="tokenKeySignature">The SecureSessionTokenKeyInformation signature</param>
		/// <returns></returns>
		public static void DeleteSecureSession(string tokenKeySignature)
		{
			SecureSessionInformation secureSessionInfo = null;

			if (!_SecureSessions.TryGetValue(tokenKeySignature, out secureSessionInfo))
			{
				throw new OnlineSecureServerSessionsSessionNotFoundException();
			}

			_SecureSessions.Remove(tokenKeySignature);
		}
		#endregion

		#region Private data members
		/// <summary>
		/// The key is the "company.group.uid" signature, so two token-key objects with equal fields
		/// share one session.
		/// </summary>
		private static Dictionary<string, SecureSessionInformation> _SecureSessions = new Dictionary<string, SecureSessionInformation>();
		#endregion
	}
}
