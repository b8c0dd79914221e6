/*
 * Declares a single action without parameters that shows the marking information.
 */
namespace Interfaces.Actions
{
    public interface IMarkingInformationActions
    {
        void ShowMarkingInformation();
    }
}
