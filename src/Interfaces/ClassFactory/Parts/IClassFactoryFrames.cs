/*
 * Creates frames by FrameType, optionally with a given view model, looks up a frame type's
 * signature string and removes a frame's view model.
 */
using Types.Views;

namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryFrames
    {
        object Generate(FrameType frameType);
        object Generate(FrameType frameType, object viewModel);
        string GetSignature(FrameType frameType);
        void RemoveViewModel(object frame);
    }
}
