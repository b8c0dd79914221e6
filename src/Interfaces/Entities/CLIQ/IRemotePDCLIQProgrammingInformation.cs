/*
 * Adds MACAddress, SerialNumber and AlternativeFCodesUsed to the base programming information.
 * Here SerialNumber is a string, whereas ICLIQProgrammingInformation declares it as an int.
 */
using Interfaces.Entities.CLIQ.SubClasses;
namespace Interfaces.Entities.CLIQ
{
  public interface IRemotePDCLIQProgrammingInformation : ICLIQBaseProgrammingInformation
  {
    string MACAddress { get; set; }
    string SerialNumber { get; set; }
    bool AlternativeFCodesUsed { get; set; }

    IRemotePDCLIQProgrammingInformation Clone();
    void CopyTo(IRemotePDCLIQProgrammingInformation target);
  }
}
