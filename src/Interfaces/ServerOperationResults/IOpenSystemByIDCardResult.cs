/*
 * Result of opening a system by ID card: the ISystem, a threshold-message flag and a position.
 */
using System.ServiceModel;

namespace Interfaces.ServerOperationResults
{
    using Entities.Systems;

    public interface IOpenSystemByIDCardResult
    {
        ISystem System { get; set; }

        bool ShowThresholdMessage { get; set; }

        int Position { get; set; }
    }
}
