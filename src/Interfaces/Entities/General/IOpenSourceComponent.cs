/*
 * Open source component details; GetFilename returns a file name for the given lang string.
 */
namespace Interfaces.Entities.General
{
    public interface IOpenSourceComponent
    {
        string ID { get; set; }
        string Component { get; set; }
        string Creator { get; set; }
        string License { get; set; }

        string GetFilename(string lang);
    }
}
