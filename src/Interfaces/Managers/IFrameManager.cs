/*
 * Registers frame types, by generic argument or Type instance.
 */
using System;

namespace Interfaces.Managers
{
    public interface IFrameManager
    {
        void RegisterFrame<TFrame>();

        void RegisterFrame(Type frameType);
    }
}
