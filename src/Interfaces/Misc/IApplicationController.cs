/*
 * Minimal lifecycle contract with parameterless Start and Stop methods.
 */
namespace Interfaces.Misc
{
    public interface IApplicationController
    {
        void Start();

        void Stop();
   }
}
