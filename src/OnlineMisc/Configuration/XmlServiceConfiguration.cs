/*
 * Settings every service configuration carries; reader strategies return this type or a subclass.
 */
namespace OnlineMisc.Configuration
{
	public class XmlServiceConfiguration
	{
		public bool TraceActive { get; }

		public string ServerCertificateID { get; }

		public XmlServiceConfiguration(bool traceActive, string serverCertificateId)
		{
			TraceActive = traceActive;
			ServerCertificateID = serverCertificateId;
		}
	}
}
