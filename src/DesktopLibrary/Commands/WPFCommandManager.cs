/*
 * Wraps the static WPF CommandManager behind an instance interface: invalidation requests and
 * RequerySuggested subscriptions go straight to it, so handlers join the global static event
 * rather than one tied to this object.
 */
using System;
using System.Windows.Input;
using UICommandManager = System.Windows.Input.CommandManager;

namespace DesktopLibrary.Commands
{
    public class WPFCommandManager : Interfaces.UI.Commands.IWPFCommandManager
    {
        #region IWPFCommandManager

        public void InvalidateRequerySuggested()
        {
            UICommandManager.InvalidateRequerySuggested();
        }

        public event EventHandler RequerySuggested
        {
            add { UICommandManager.RequerySuggested += value; }
            remove { UICommandManager.RequerySuggested -= value; }
        }

        #endregion IWPFCommandManager
    }
}
