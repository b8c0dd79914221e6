/*
 * Pairs a system context with an observable collection of selected items for a command. Both
 * properties pass straight through to their fields, and both are null until a caller sets them.
 */
using System.Collections.ObjectModel;
using Interfaces.Services;

namespace Commands.CmdParameters.Lists.PDList
{
    /// <summary>
    /// Command Parameter Object that contains selected PDs (also mixed with Local/Remote types).
    /// </summary>
    public class CmdParamsDeleteSelectedPDs
    {
        private ISystemContext _SystemContext;
        /// <summary>
        /// Typed as object, so items of different kinds can share one collection and each must be
        /// checked or cast by whoever reads it.
        /// </summary>
        private ObservableCollection<object> _SelectedPDs;

        // ************************************************************************
        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            set { _SystemContext = value; }
        }

        public ObservableCollection<object> SelectedPDs
        {
            get { return _SelectedPDs; }
            set { _SelectedPDs = value; }
        }
    }
}
