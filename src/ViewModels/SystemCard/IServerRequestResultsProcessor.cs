using Interfaces.Entities.Systems;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// What follows a request on a system once it has succeeded or failed.
    /// </summary>
    public interface IServerRequestResultsProcessor
    {
        void Succeeded(ISystem system);

        void Failed(ISystem system);
    }
}
