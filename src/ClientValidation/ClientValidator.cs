using System;
using OnlineSOs.Misc;
using CustomExceptions.Online.Validation.Tokens;

namespace ClientValidation
{

	public static class ClientValidator
	{
		/// <summary>
		/// Validates the security token format.
		/// </summary>
		/// <param name="token">Token.</param>
		public static void ValidateSecurityToken(ProtectedString token)
		{
			// Unwraps to plain text so both overloads apply the same rule.
			ValidateSecurityToken(token.GetData());
		}

		/// <summary>
		/// Validates the security token format.
		/// </summary>
		/// <param name="token">Token.</param>
		public static void ValidateSecurityToken(string token)
		{

			//Check for missing or malformed token data
			if (string.IsNullOrEmpty(token) || token.Length != 88)
			{
				// Null, empty, or any length other than 88 ends here; the cast picks the
				// constructor taking an inner Exception, since there is none.
				throw new OnlineValidationTokenNotValidException((Exception)null);
			}

		}
	}
}
