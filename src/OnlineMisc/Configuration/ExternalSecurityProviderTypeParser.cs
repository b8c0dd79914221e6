/*
 * Maps provider text to a provider type, ignoring case. Any value other than AWSKMS, including
 * empty text, yields Basic, so parsing never fails.
 */
using Optional;
using OnlineSOs.Misc;

namespace OnlineMisc.Configuration
{
	internal class ExternalSecurityProviderTypeParser : IConfigurationParser<SecureServerExternalSecurityProviderType>
	{
		public Option<SecureServerExternalSecurityProviderType> Parse(string value)
		{
			switch (value.ToUpper())
			{
				case "BASIC":
					return SecureServerExternalSecurityProviderType.Basic.Some();
				case "AWSKMS":
					return SecureServerExternalSecurityProviderType.AwsKms.Some();
				default:
					return SecureServerExternalSecurityProviderType.Basic.Some();
			}
		}
	}
}
