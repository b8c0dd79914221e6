/*
 * Holds the view type that a close-view command acts on. The property stores and returns it
 * unchanged.
 */
using Types.Views;

namespace Commands.CmdParameters.General
{
    public class CmdParamsCloseView
    {
        private ViewType _ViewType;
        public ViewType ViewType
        {
            set
            {
                this._ViewType = value;
            }
            get
            {
                return (_ViewType);
            }
        }
    }
}
