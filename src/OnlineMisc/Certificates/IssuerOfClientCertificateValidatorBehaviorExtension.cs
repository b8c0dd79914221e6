/*
 * Lets WCF configuration attach the issuer check to an endpoint. Configure must run before the
 * host builds behaviors: it stores the issuer certificate and the tracer in static fields that
 * CreateBehavior reads, so every endpoint using this extension shares one issuer.
 */
using System;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Configuration;
using OnlineMisc.Logging;

namespace OnlineMisc.Certificates
{
	public class IssuerOfClientCertificateValidatorBehaviorExtension : BehaviorExtensionElement
	{
		private static X509Certificate2 _issuerCertificate;
		private static IAuditEventTraces _auditEventTraces;

		public static void Configure(string clientCertificateIssuerCertificateId, IAuditEventTraces auditEventTraces)
		{
			_auditEventTraces = auditEventTraces;

			try
			{
				_issuerCertificate = CertificateHelpers.FindLocalMachineCertificateBySerialNumberOrThrow(clientCertificateIssuerCertificateId);
			}
			catch (CertificateHelpers.CertificateValidationException e)
			{
				auditEventTraces.TraceMessage(e.Message);
				// A missing issuer is traced and then rethrown as a configuration error for the
				// caller.
				throw new ConfigurationErrorsException(e.Message);
			}
		}

		protected override object CreateBehavior()
		{
			return new AuthorizationEndpointBehavior(new IssuerOfClientCertificateValidator(_issuerCertificate, _auditEventTraces));
		}

		public override Type BehaviorType { get; } = typeof(AuthorizationEndpointBehavior);
	}
}
