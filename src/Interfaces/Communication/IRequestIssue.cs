/*
 * Contract for an object that presents itself through a single parameterless Show call.
 */
namespace Interfaces.Communication
{
    public interface IRequestIssue
    {
        void Show();
    }
}
