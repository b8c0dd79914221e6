using System;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interface for the Frame registerer.
    /// </summary>
    public interface IFrameRegisterer
    {
        /// <summary>
        /// Register the frame in the corresponding manager.
        /// </summary>
        /// <typeparam name="TFrame">The type of the frame.</typeparam>
        void Register<TFrame>();

        /// <summary>
        /// Non-generic form of Register, for frame types known only at run time.
        /// </summary>
        void Register(Type frameType);
    }
}
