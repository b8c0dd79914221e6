namespace Interfaces.Misc
{
    public interface ISystemNotTranfered
    {
        /// <summary>
        /// An CYMENEX that was not transferred, with its error code.
        /// </summary>
        string CYMENEX { get; set; }

        int ErrorCode { get; set; }

    }
}
