/*
 * Carries an electronic product and a command, both typed only as object.
 */
namespace Interfaces.Commands
{
    public interface ICmdParamsLaunchElectronicProduct
    {
        object ElectronicProduct { get; set; }
        object Command { get; set; }
    }
}
