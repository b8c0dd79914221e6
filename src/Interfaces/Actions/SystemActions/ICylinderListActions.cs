/*
 * Declares a single boolean query, CanMarkToProgram, for cylinder lists.
 */
namespace Interfaces.Actions.SystemActions
{
    public interface ICylinderListActions
    {
        bool CanMarkToProgram();
    }
}
