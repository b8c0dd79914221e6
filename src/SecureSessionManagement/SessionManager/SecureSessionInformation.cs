using System;
using CLIQAPIUtils.DataProtection;

namespace SecureSessionManagement.SessionManager
{
    /// <summary>
    /// Class containing secure session information, in particular the Ksession A2 key.
    /// </summary>
    public class SecureSessionInformation
	{
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="tokenKeyInformation">TokenKey information</param>
		/// <param name="sessionKey2">SessionKey2</param>
		/// <param name="ksys">Ksys gotten from the beginning of communication</param>
		public SecureSessionInformation(
			SecureSessionTokenKeyInformation tokenKeyInformation,
			CLIQAPIProtectedBytes sessionKey2,
			CLIQAPIProtectedBytes ksys)
		{
			_TokenKeyInformation = tokenKeyInformation;
			_SessionKey2 = sessionKey2;
			_Ksys = ksys;
			// LastUsed is refreshed by almost every member access, including the getters, so it
			// tracks the last touch and not only the last change.
			_LastUsed = DateTime.UtcNow;
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="tokenKeyInformation">TokenKey information</param>
		public SecureSessionInformation(
			SecureSessionTokenKeyInformation tokenKeyInformation)
		{
			_TokenKeyInformation = tokenKeyInformation;
			_LastUsed = DateTime.UtcNow;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Session key 2
		/// </summary>
		public CLIQAPIProtectedBytes SessionKey2
		{
			get
			{
				_LastUsed = DateTime.UtcNow;
				return _SessionKey2;
			}
			set
			{
				_LastUsed = DateTime.UtcNow;
				_SessionKey2 = value;
			}
		}
		/// <summary>
		/// Session key 3
		/// </summary>
		public CLIQAPIProtectedBytes SessionKey3
		{
			get
			{
				_LastUsed = DateTime.UtcNow;
				return _SessionKey3;
			}
			set
			{
				_LastUsed = DateTime.UtcNow;
				_SessionKey3 = value;
			}
		}
		/// <summary>
		/// System fixed key
		/// </summary>
		public CLIQAPIProtectedBytes Ksys
		{
			get
			{
				_LastUsed = DateTime.UtcNow;
				return _Ksys;
			}
			set
			{
				_LastUsed = DateTime.UtcNow;
				_Ksys = value;
			}
		}
		/// <summary>
		/// Is the TokenKey fully authenticated?
		/// </summary>
		public bool TokenKeyFullyAuthenticated
		{
			get
			{
				_LastUsed = DateTime.UtcNow;
				return this._TokenKeyFullyAuthenticated;
			}
			set
			{
				_LastUsed = DateTime.UtcNow;
				this._TokenKeyFullyAuthenticated = value;
			}
		}
		/// <summary>
		/// Last time this secure session was used.
		/// </summary>
		public DateTime LastUsed
		{
			get { return _LastUsed; }
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Retrieves the TokenKeySignature (string) related to this secure session.
		/// </summary>
		/// <returns></returns>
		public string GetTokenKeySignature()
		{
			_LastUsed = DateTime.UtcNow;
			return _TokenKeyInformation.GetSignature();
		}
		#endregion

		#region Private data members
		private SecureSessionTokenKeyInformation _TokenKeyInformation;
		private CLIQAPIProtectedBytes _SessionKey2;
        private CLIQAPIProtectedBytes _SessionKey3;
		private CLIQAPIProtectedBytes _Ksys;
		/// <summary>
		/// A new session counts as fully authenticated until this is set to false.
		/// </summary>
		private bool _TokenKeyFullyAuthenticated = true;
		private DateTime _LastUsed = DateTime.UtcNow;
		#endregion
	}
}
