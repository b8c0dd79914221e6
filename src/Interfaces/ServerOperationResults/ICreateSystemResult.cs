/*
 * Result of creating a system: the ISystem, whether ID card PIN codes are used, and the PIN report
 * status and customer email.
 */
using System.ServiceModel;

namespace Interfaces.ServerOperationResults
{
    using Entities.Systems;

    public interface ICreateSystemResult
    {
        ISystem System { get; set; }

        bool UseIDCardPINCodes { get; set; }

        bool IDCardPINCodesReportGeneratedAndSent { get; set; }

        string CustomerEmail { get; set; }
    }
}
