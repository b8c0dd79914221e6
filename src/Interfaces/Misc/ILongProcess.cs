namespace Interfaces.Misc
{
    /// <summary>
    /// Interface for the LongProcess wrapper.
    /// </summary>
    public interface ILongProcess
    {
        /// <summary>
        /// Runs the process.
        /// </summary>
        void RunProcess();

        /// <summary>
        /// Runs the process.
        /// </summary>
        /// <param name="data">The data.</param>
        void RunProcess(object data);

        /// <summary>
        /// Runs the process.
        /// </summary>
        /// <param name="data1">The data1.</param>
        /// <param name="data2">The data2.</param>
        void RunProcess(object data1, object data2);

        /// <summary>
        /// Runs the process.
        /// </summary>
        /// <param name="data1">The data1.</param>
        /// <param name="data2">The data2.</param>
        /// <param name="data3">The data3.</param>
        void RunProcess(object data1, object data2, object data3);

        /// <summary>
        /// Runs the process.
        /// </summary>
        /// <param name="data1">The data1.</param>
        /// <param name="data2">The data2.</param>
        /// <param name="data3">The data3.</param>
        /// <param name="data4">The data4.</param>
        void RunProcess(object data1, object data2, object data3, object data4);

        /// <summary>
        /// Overload with five data arguments. Use the object array form when more arguments are
        /// needed.
        /// </summary>
        void RunProcess(object data1, object data2, object data3, object data4, object data5);

        /// <summary>
        /// Runs the process.
        /// </summary>
        /// <param name="data">The data.</param>
        void RunProcess(object[] data);

        /// <summary>
        /// Cancels the process.
        /// </summary>
        void CancelProcess();
    }
}
