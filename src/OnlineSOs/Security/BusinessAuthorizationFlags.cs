/*
 * Defines a bit-flag set of authorization conditions: each member except None owns one distinct
 * bit, from 0 to 26, so conditions combine with bitwise OR and are tested with AND or HasFlag.
 */
using System;

namespace OnlineSOs.Security {
	[Flags]
	public enum BusinessAuthorizationFlags {
		/// <summary>
		/// Zero holds no bits, so HasFlag(None) is true for any value; test for it by equality
		/// instead.
		/// </summary>
		None								= 0,
		UserIsUsingIdCard					= 1 << 0,
		UserAndEntityHaveSameInstallation	= 1 << 1,
		UserIsWorkingWithSystem				= 1 << 2,

		UserOwnKey							= 1 << 3,
		RequestedKeyIsRKey					= 1 << 4,

		UserOwnData							= 1 << 5,
		RequestedUserUsesRKey				= 1 << 6,
		RequestedUserIsRegularUser			= 1 << 7,

		ExceptUserIsActiveField				= 1 << 8,
		NewUserIsFactoryUser				= 1 << 9,
		RequestedInstallationIsForReseller	= 1 << 10,

		CallerHasMasterKeyAssigned			= 1 << 11,

		RequestedKeyIsNormalKey				= 1 << 12,

		RequestedInstallationIsFactory		= 1 << 13,
		ReplacementKeySessionType			= 1 << 14,
		ParameterContainsReplacementTokenKey= 1 << 15,
		ReplacementOtpValidated				= 1 << 16,
		PaperKeySessionType					= 1 << 17,
		SessionUsePaperKeyStarted			= 1 << 18,
		PaperKeyOtpSent						= 1 << 19,
		PaperKeyOtpValidated				= 1 << 20,
		ReplacementOtpSent					= 1 << 21,
		NewSystemIsCliqGo					= 1 << 22,
		NewSystemIsStandardCliq				= 1 << 23,
		UserOwnsPublishingRequest			= 1 << 24,
		SystemIsEnabledForDirectEditing		= 1 << 25,
		/// <summary>
		/// Bits 27 to 30 remain free below the int sign bit.
		/// </summary>
		SystemNotInUse						= 1 << 26,
	}
}
