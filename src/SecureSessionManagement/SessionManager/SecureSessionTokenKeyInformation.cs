using CustomExceptions.Online.SecureServer.SecureServerSessions;
using SecureSessionManagement.OperationContextManager;
using System;

namespace SecureSessionManagement.SessionManager
{
    /// <summary>
    /// Representation of a TokenKey used by the SessionManager to retrieve SecureSessions.
    /// </summary>
    public class SecureSessionTokenKeyInformation
	{
		#region Properties
		/// <summary>
		/// AA company code related to this TokenKey
		/// </summary>
		public byte AACompanyCode { get; set; }
		/// <summary>
		/// Group related to this TokenKey
		/// </summary>
		public int Group { get; set; }
		/// <summary>
		/// UID related to this TokenKey
		/// </summary>
		public int UID { get; set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Basic constructor of the class. AACompanyCode, Group and UID will be set to 0.
		/// </summary>
		public SecureSessionTokenKeyInformation()
		{
			this.AACompanyCode = 0;
			this.Group = 0;
			this.UID = 0;
		}
		/// <summary>
		/// Constructor of the class. AACompanyCode, Group and UID will be set to the ones provided as parameters.
		/// </summary>
		/// <param name="aaCompanyCode">AA company code related to this TokenKey.</param>
		/// <param name="group">Group related to this TokenKey</param>
		/// <param name="uid">UID related to this TokenKey</param>
		public SecureSessionTokenKeyInformation(byte aaCompanyCode, int group, int uid)
		{
			this.AACompanyCode = aaCompanyCode;
			this.Group = group;
			this.UID = uid;
		}
		#endregion

		#region Public static methods
		/// <summary>
		/// Parses a SecureSessionTokenKeyInformation signature and returns the corresponding object.
		/// </summary>
		/// <param name="signature"></param>
		/// <returns></returns>
		public static SecureSessionTokenKeyInformation Parse(string signature)
		{

			// Empty items are removed, so "1..2.3" is read like "1.2.3".
			String[] items = signature.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

			if (items.Length != 3)
                throw new OnlineSecureServerSessionsTokenKeyParseException();

			// Convert.ToByte throws OverflowException above 255 and FormatException on text that
			// is not a number.
			byte aaCompanyCode = Convert.ToByte(items[0]);
			// Values are read as 32-bit and then cast to UInt16, so the high bits are dropped
			// silently. For example, "70000" becomes 4464.
			UInt16 group = (UInt16)Convert.ToUInt32(items[1]);
			UInt16 uid = (UInt16)Convert.ToUInt32(items[2]);

			return new SecureSessionTokenKeyInformation(aaCompanyCode, group, uid);
		}
		public static SecureSessionTokenKeyInformation FromSecureOperationTokenKey(SecureOperationTokenKey tokenKey)
		{
			return new SecureSessionTokenKeyInformation(
				CLIQAPI.Utils.Conversions.CLIQAPIConversions.AACompanyCodeToByte(tokenKey.AACompany),
				tokenKey.Group,
				tokenKey.UID);
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Gets the signature related to this object.
		/// </summary>
		/// <returns></returns>
		public string GetSignature()
		{
			// The signature is cached on first use, so changing AACompanyCode, Group or UID
			// afterwards does not change it.
			if(_Signature != null)
            {
				return _Signature;
			}

			// The format is "company.group.uid". For example, 5, 12, 300 gives "5.12.300", which
			// Parse reads back.
			_Signature = this.AACompanyCode.ToString() + "." +
				this.Group.ToString() + "." +
				this.UID.ToString();

			return _Signature;
		}
		#endregion

		#region Private data members
		private string _Signature;
		#endregion
	}
}
