/*
 * Integer result codes of a multicommand operation: prompts for a token key PIN or PUK, or an ID
 * card PIN, and rejections of those codes.
 */
namespace OnlineSOs.Constants
{
	public static class MulticommandOperationResulCodes
	{
		public const int MulticommandResultCode_AskForTokenKeyPINCode = 1;
		public const int MulticommandResultCode_AskForTokenKeyPUKCode = 2;
		public const int MulticommandResultCode_PINLengthNotValid = 3;
		public const int MulticommandResultCode_PUKLengthNotValid = 4;
		public const int MulticommandResultCode_PINNotValid = 5;
		public const int MulticommandResultCode_PUKNotValid = 6;
		/// <summary>
		/// From here on, the codes concern the ID card instead of the token key.
		/// </summary>
		public const int MulticommandResultCode_AskForIDCardPINCode = 7;
		public const int MulticommandResultCode_IDCardPINLengthNotValid = 8;
		public const int MulticommandResultCode_IDCardPINNotValid = 9;
		public const int MulticommandResultCode_IDCardMaxPINCodeTriesReached = 10;
	}
}
