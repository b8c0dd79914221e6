/*
 * Reports whether the ID card PIN code report was sent, with the customer email.
 */
using System.ServiceModel;

namespace Interfaces.ServerOperationResults
{
    public interface ICreatePINCodeBatchResult
    {
        bool IDCardPINCodesReportGeneratedAndSent { get; set; }

        string CustomerEmail { get; set; }
    }
}
