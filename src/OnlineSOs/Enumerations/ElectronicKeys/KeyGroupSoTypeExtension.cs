/*
 * Maps a key group type to its default authorization type: Normal gives Full and Temporary gives
 * CylinderOnly.
 */
using OnlineSOs.Misc.Systems;
using System;

namespace OnlineSOs.Enumerations.ElectronicKeys
{
	public static class KeyGroupSoTypeExtension
	{
		public static AuthorizationType GetDefaultAuthorization(this KeyGroupSOType keyGroupType)
		{
			switch(keyGroupType)
			{
				case KeyGroupSOType.Normal:
					return AuthorizationType.Full;
				case KeyGroupSOType.Temporary:
					return AuthorizationType.CylinderOnly;
			}
			// Any other value, including enum members added later, ends here with an
			// ArgumentException.
			throw new ArgumentException($"Default authorization type is not provided for {keyGroupType}");
		}
	}
}
