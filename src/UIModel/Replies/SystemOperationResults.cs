using Interfaces.Entities.Systems;
using Interfaces.ServerOperationResults;

namespace UIModel.Replies
{
    /// <summary>
    /// A system opened by its ID card, with the threshold message flag and position the server
    /// gives.
    /// </summary>
    public class OpenSystemByIDCardResult : IOpenSystemByIDCardResult
    {
        public ISystem System { get; set; }
        public bool ShowThresholdMessage { get; set; }
        public int Position { get; set; }
    }

    /// <summary>
    /// Whether the report of a new batch of ID card PIN codes was sent, and to which email.
    /// </summary>
    public class CreatePINCodeBatchResult : ICreatePINCodeBatchResult
    {
        public bool IDCardPINCodesReportGeneratedAndSent { get; set; }
        public string CustomerEmail { get; set; }
    }

    /// <summary>
    /// A created system with the PIN code report outcome of its ID card.
    /// </summary>
    public class CreateSystemResult : CreatePINCodeBatchResult, ICreateSystemResult
    {
        public ISystem System { get; set; }
        public bool UseIDCardPINCodes { get; set; }
    }
}
