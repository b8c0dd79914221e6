/*
 * Carries whether an ID card was authenticated and a try count.
 */
using System.ServiceModel;

namespace Interfaces.ServerOperationResults
{
    public interface IAuthenticateIDCardResult
    {
        bool IsIDCardAuthenticated { get; set; }

        int NumTries { get; set; }
    }
}
