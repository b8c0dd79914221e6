/*
 * Stores frames as untyped objects keyed by FrameType, with lookup, removal and choosing the
 * active one.
 */
using System.Windows;
using Types.Views;

namespace Interfaces.Managers
{
    public interface IMainFrameManager
    {
        void AddFrame(FrameType frameType, object frame);

        void RemoveFrame(FrameType frameType);

        bool ExistsFrame(FrameType frameType);

        void SetActiveFrame(FrameType frameType);

        object GetFrame(FrameType frameType);
    }
}
