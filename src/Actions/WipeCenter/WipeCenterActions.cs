using Interfaces.Actions;
using Interfaces.ClassFactory;
using ParametersManager.Parameters.Programming;
using Types.Views;
using Types.Wipe;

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
            ShowWipingCard(WipeElementType.Key);
        }

        public void WipeCylinder()
        {
            ShowWipingCard(WipeElementType.Cylinder);
        }

        /// <summary>
        /// The card reads what it wipes from its parameters.
        /// </summary>
        private void ShowWipingCard(WipeElementType elementType)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(new WipeElementTypeParameter(elementType));
            OpenView(new IsProgrammingOrWipeParameter(true), ViewType.SimpleWipingCard);
        }
    }
}
