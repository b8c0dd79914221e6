/*
 * Adds or removes a control, passed as an untyped object, in a container.
 */
namespace Interfaces.UI
{
    public interface IFrameContainer
    {
        void AddControl(object control);

        void RemoveControl(object control);
    }
}
