/*
 * Wraps command requery: a call that asks for commands to be re-evaluated, and the event raised
 * when that is suggested.
 */
using System;

namespace Interfaces.UI.Commands
{
    public interface IWPFCommandManager
    {
        void InvalidateRequerySuggested();

        event EventHandler RequerySuggested;
    }
}
