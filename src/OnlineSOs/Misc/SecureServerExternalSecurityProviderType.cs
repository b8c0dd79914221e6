namespace OnlineSOs.Misc
{
    /// <summary>
    /// Implementations available for external security providers. This can determine how certain operations are implemented by over the time.
    /// </summary>
    public enum SecureServerExternalSecurityProviderType
    {
        /// <summary>Unknown (not set) External Security Provider. This may let the server default to a preferred implementation.</summary>
        Unknown = 0,

        /// <summary>Basic implementation of an External Security Provider</summary>
        Basic = 1,

        /// <summary>Implements External Security Provider logic using AWS KMS</summary>
        AwsKms= 2
    }
}
