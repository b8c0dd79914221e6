/*
 * Reports whether code runs inside a visual designer by asking WPF's DesignerProperties about a
 * freshly created DependencyObject; the runtime flag and the enum value are both derived from that
 * one check.
 */
using Interfaces.Design;
using System.ComponentModel;
using System.Windows;
using Types.Base;

namespace DesktopLibrary.Dialog
{
    public class RunningModeDesktop : IRunningMode

    {
        #region Public Methods

        public bool InDesign()
        {
               return DesignerProperties.GetIsInDesignMode(new DependencyObject());
        }

        public bool InRuntime()
        {
              return (!InDesign());
        }

        public RunningMode GetRunningMode()
        {
            if (InDesign() == true)
            {
                return RunningMode.Design;
            }
            return RunningMode.Run;
        }

        #endregion Public Methods
    }
}
