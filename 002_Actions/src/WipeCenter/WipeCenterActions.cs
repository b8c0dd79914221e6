using Interfaces.Actions;
using Interfaces.ClassFactory;
using ParametersManager.Parameters.Programming;
using Types.Views;

namespace Actions.WipeCenter
{
    /// <summary>
    /// The wipe center, and the wiping card for a key or a cylinder in the programming device.
    /// </summary>
    public class WipeCenterActions : ViewActionsBase, IWipeCenterActions
    {
        public WipeCenterActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public void ShowWipeCenter()
        {
            OpenView(null, ViewType.WipeCenter);
        }

        public void WipeKey()
        {
            OpenView(new IsProgrammingOrWipeParameter(true), ViewType.SimpleWipingCard);
        }

        public void WipeCylinder()
        {
            OpenView(new IsProgrammingOrWipeParameter(true), ViewType.SimpleWipingCard);
        }
    }
}
