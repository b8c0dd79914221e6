/*
 * Declares wipe center actions: showing the wipe center, and wiping a key or a cylinder.
 */
namespace Interfaces.Actions
{
    public interface IWipeCenterActions
    {
        void ShowWipeCenter();

        void WipeKey();

        void WipeCylinder();
    }
}
