/*
 * A view model exposing a dispatching observable list of indeterminate progress bars, and the bar
 * itself with a Guid ID, settable text and a settable finished flag.
 */
using System;
using Interfaces.Collections;

namespace Interfaces.UI.ProgressBar
{
   public interface IVMIndeterministicProgressBar
    {
        IDispatchingObservableCollection<IUIIndeterministicProgressBar> List { get; }
    }

    public interface IUIIndeterministicProgressBar
    {
        Guid ID { get; }

        string Text { get; set; }

        bool IsFinished { get; set; }
    }
}
