/*
 * Declares only ClearData, the cleanup call that most other containers here also carry.
 */
namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IGeneralEntityContainer
    {
        // Cleaning
        void ClearData();
    }
}
