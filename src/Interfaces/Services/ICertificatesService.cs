/*
 * Checks asynchronously whether a key certificate exists for the given IKeyCertificateIdentity,
 * yielding true or false.
 */
using System.Threading.Tasks;
using OnlineSOs.Misc;
using OnlineSOs.SecureServerMessages;
using Types;

namespace Interfaces.Services
{
    using Entities.EntityRanges;
    using Entities.Misc;
    using FixedReports;
    using ServerOperationResults;

    public interface ICertificatesService
    {
        Task<bool> ExistsKeyCertificate(IKeyCertificateIdentity keyCertificateIdentity);
    }
}
