/*
 * Parameters for marking a system for transfer: the system ID, its CYMENEX string and a Mark flag.
 */
namespace Interfaces.Commands
{
    public interface ICmdParamsMarkToTransfer
    {
        int IDSystem { get; set; }
        string CYMENEX { get; set; }
        bool Mark { get; set; }
    }
}
