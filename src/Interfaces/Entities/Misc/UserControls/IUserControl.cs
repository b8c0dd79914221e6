/*
 * Base contract for the user control models, which every implementer must satisfy by supplying
 * Clone.
 */
namespace Interfaces.Entities.Misc.UserControls
{
    public interface IUserControl
    {
        IUserControl Clone();
    }
}
