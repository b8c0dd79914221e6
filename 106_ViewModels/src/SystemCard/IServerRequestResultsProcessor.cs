namespace ViewModels.SystemCard
{
    /// <summary>
    /// What follows a server request once it has succeeded or failed.
    /// </summary>
    public interface IServerRequestResultsProcessor
    {
        void Succeeded();

        void Failed();
    }
}
