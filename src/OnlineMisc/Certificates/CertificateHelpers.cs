/*
 * Static certificate helpers. They look up a certificate by serial number in the local machine's
 * trusted root store, take the client certificate or its issuer out of a WCF authorization
 * context, and compare two certificates by serial number and thumbprint. Every failure is raised
 * as the nested CertificateValidationException, which callers catch and turn into a denial or a
 * configuration error.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.IdentityModel.Policy;
using System.IdentityModel.Claims;

namespace OnlineMisc.Certificates
{
	public static class CertificateHelpers
	{
		public static X509Certificate2 FindLocalMachineCertificateBySerialNumber(string clientCertificateIssuerCertificateId)
		{
			// Only the local machine's Root store is searched, so a certificate held in any other
			// store is not found.
			using (var store = new X509Store(StoreName.Root, StoreLocation.LocalMachine))
			{
				store.Open(OpenFlags.ReadOnly);
				// The final true keeps only certificates that pass chain validation, so an invalid
				// match gives null just as no match does.
				return store.Certificates.Find(X509FindType.FindBySerialNumber, clientCertificateIssuerCertificateId, true).OfType<X509Certificate2>().FirstOrDefault();
			}
		}

		public static X509Certificate2 FindLocalMachineCertificateBySerialNumberOrThrow(string clientCertificateIssuerCertificateId)
		{
			var certificate = FindLocalMachineCertificateBySerialNumber(clientCertificateIssuerCertificateId);

			if (certificate == null)
			{
				throw new CertificateValidationException($"Certificate with serial number {clientCertificateIssuerCertificateId} could not be found in the cert store.");
			}

			return certificate;
		}

		public static X509Certificate2 ExtractCertificateIssuerFromAuthorizationContext(AuthorizationContext authorizationContext)
		{
			var claimSets = authorizationContext.ClaimSets;
			// Exactly one claim set is required; zero or several throw.
			if (claimSets.Count != 1)
			{
				throw new CertificateValidationException("Only single claim set is accepted.");
			}
			var claimSet = claimSets.Single();
			if (!(claimSet is X509CertificateClaimSet))
			{
				throw new CertificateValidationException("Operation certificate claim set is not in the correct format.");
			}
			// The issuer of the client's claim set must itself be an X509 claim set, and the
			// issuer's certificate is returned, not the client's.
			if (!(claimSet.Issuer is X509CertificateClaimSet operationCertificateClaimSet))
			{
				throw new CertificateValidationException("Operation certificate issuer is not in the correct format.");
			}
			return operationCertificateClaimSet.X509Certificate;
		}

		public static X509Certificate2 ExtractCertificateIssuerFromOperationContext(OperationContext operationContext)
		{
			return ExtractCertificateIssuerFromAuthorizationContext(operationContext.ServiceSecurityContext.AuthorizationContext);
		}

		public static X509Certificate2 ExtractCertificateFromOperationContext(AuthorizationContext authorizationContext)
		{
			var claimSets = authorizationContext.ClaimSets;
			if (claimSets.Count != 1)
			{
				throw new CertificateValidationException("Only single claim set is accepted.");
			}
			if (!(claimSets.Single() is X509CertificateClaimSet operationCertificateClaimSet))
			{
				throw new CertificateValidationException("Operation certificate claim set is not in the correct format.");
			}
			return operationCertificateClaimSet.X509Certificate;
		}

		public static bool IdentityEquals(this X509Certificate2 certificate, X509Certificate2 second)
		{
			// Both values must match under ordinal string equality, and a null second certificate
			// throws NullReferenceException.
			return certificate.SerialNumber == second.SerialNumber && certificate.Thumbprint == second.Thumbprint;
		}

		public class CertificateValidationException : Exception
		{
			public CertificateValidationException(string message) : base(message)
			{
			}
		}
	}
}
