/*
 * Declares application start, shutdown and window-state actions. Only TryToCloseApplication
 * returns a Task to await; the rest, including the offline close attempt, return void.
 */
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    public interface IApplicationLifeCycleActions
    {
        void FullTerminate();
        void TryToCloseApplicationWithOutInternetConnection();

        Task TryToCloseApplication();        
        void PrepareForStarting();
        void PrepareForTerminating();
        void Terminate();
        void Minimize();
        void Maximize();
    }
}
