/*
 * Registers frame types with the IoC container, either by type parameter with the container's
 * default settings or by runtime type as one shared instance.
 */
using System;

using Interfaces.Managers;

using IoCContainer;

namespace Managers.FramesManager
{
    public class FrameRegisterer : IFrameRegisterer
    {
        #region Methods
        public void Register<TFrame>()
        {
            IoC.RegisterComponent<TFrame>();
        }

        public void Register(Type frameType)
        {
            // Maps the type to itself as a single instance, so resolving that frame type gives
            // back the same frame each time.
            IoC.RegisterComponent(frameType, frameType, InstancingMode.SingleInstance);
        }
        #endregion
    }
}
