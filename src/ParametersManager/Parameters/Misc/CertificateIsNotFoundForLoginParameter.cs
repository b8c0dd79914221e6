/*
 * Carries no data and only derives from BaseParameter, so the type itself is the signal passed
 * along for the certificate-not-found-on-login case.
 */
namespace ParametersManager.Parameters.Misc
{
    public class CertificateIsNotFoundForLoginParameter: Base.BaseParameter
    {
    }
}
