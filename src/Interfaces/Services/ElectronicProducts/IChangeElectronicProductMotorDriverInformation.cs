/*
 * Carries new motor information for an electronic product together with a record version.
 */
using Interfaces.Entities.Misc.ElectronicProducts;

namespace Interfaces.Services.ElectronicProducts
{
    public interface IChangeElectronicProductMotorDriverInformation
    {
        IElectronicProductMotorInfo NewMotorInformation { get; set; }
        int RecordVersion { get; set; }
    }
}
