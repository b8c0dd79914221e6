/*
 * Holds the computer identifier as a settable string.
 */
namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceComputer
    {
        string IDComputer { get; set; }
    }
}
