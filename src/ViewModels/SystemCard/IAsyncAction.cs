using System.Threading.Tasks;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// An asynchronous action on a parameter, run by a command.
    /// </summary>
    public interface IAsyncAction<in T>
    {
        Task ExecuteAsync(T parameter);
    }
}
