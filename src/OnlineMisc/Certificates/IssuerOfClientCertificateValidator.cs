/*
 * Authorizes each WCF call only when the client certificate was issued by one configured root
 * certificate. CheckAccessCore takes the issuer from the call's authorization context and compares
 * it with the stored root by serial number and thumbprint. On a mismatch or a malformed claim set
 * it writes the reason to the audit trace and returns false.
 */
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using OnlineMisc.Logging;

namespace OnlineMisc.Certificates
{
	public class IssuerOfClientCertificateValidator : System.ServiceModel.ServiceAuthorizationManager
	{
	    private readonly X509Certificate2 _rootCertificate;
	    private readonly IAuditEventTraces _auditEventTraces;

	    public IssuerOfClientCertificateValidator(X509Certificate2 rootCertificate, IAuditEventTraces auditEventTraces)
		{
		    _rootCertificate = rootCertificate;
		    _auditEventTraces = auditEventTraces;
		}

		protected override bool CheckAccessCore(OperationContext operationContext)
		{
            try
		    {
		        var operationCertificateIssuer = CertificateHelpers.ExtractCertificateIssuerFromOperationContext(operationContext);
		        if (!operationCertificateIssuer.IdentityEquals(_rootCertificate))
		        {
		            throw new CertificateHelpers.CertificateValidationException("Incorrect issuer of client certificate");
		        }
		        return true;
            }
			catch(CertificateHelpers.CertificateValidationException exception)
			{
                TraceErrorMessage(exception.Message);
                return false;
            }
		}

        protected void TraceErrorMessage(string message)
        {
            _auditEventTraces.TraceErrorMessage(message);
        }
	}
}
