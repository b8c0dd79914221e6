namespace CLIQAPI.Interfaces
{
    /// <summary>
    /// The API instance an exception handler reports to: its functions hold the error store.
    /// </summary>
    public interface ICLIQAPI
    {
        ICLIQAPIFunctions Functions { get; }
    }

    public interface ICLIQAPIFunctions
    {
        ICLIQAPIErrors Errors { get; }
    }

    public interface ICLIQAPIErrors
    {
        /// <summary>
        /// Records the error code of the last failed call (see CLIQAPIErrorCodes).
        /// </summary>
        void SetError(int errorCode);
    }
}
