/*
 * Keys for attributes read from the XML service configuration. Several values differ in case from
 * their constant names, for example ServerCertificateID and PaperKeysOTPValidTime, and the string
 * value is what gets looked up.
 */
namespace OnlineMisc.Configuration
{
	public static class ConfigurationAttributeNames
	{
		public const string TraceActive = "TraceActive";
		public const string ServerCertificateId = "ServerCertificateID";
		public const string ServerClientCertificateId = "ServerClientCertificateID";
		public const string PaperKeysOtpValidTime = "PaperKeysOTPValidTime";
		public const string BackupStorageManagerBaseLocation = "BackupStorageManagerBaseLocation";
		public const string CertificateIssuerCertificateId = "CertificateIssuerCertificateID";
		public const string BackupStorageManagerMode = "BackupStorageManagerMode";
	}
}
