/*
 * Declares one root context that splits application state into separate sub-contexts, each reached
 * through a read-only property, so a consumer takes this one service and picks the part it needs.
 * Only the shared load-on-demand info and the per-frame load-on-demand dictionary have setters, so
 * an implementation may have those replaced whole rather than edited in place.
 */
using Interfaces.LoadOnDemand;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using System.Collections.Generic;
using Types.Views;

namespace Interfaces.Services.ApplicationContext
{
    public interface IApplicationContextService
    {
        IApplicationContextServiceUser User { get; }
        IApplicationContextServiceInstallation Installation { get; }
        IApplicationContextServiceGeneral General { get; }

        IApplicationContextServiceSession Session { get; }

        IApplicationContextServiceSystems Systems { get; }

        IApplicationContextServiceAdminTool AdminTool { get; }

        IApplicationContextServiceAAKey AAKey { get; }

        IApplicationContextServiceUI UI { get; }

        IApplicationContextServiceComputer Computer { get; }

        IApplicationContextServiceLocalPDSettings LocalPDSettings { get; }

        IApplicationContextServiceSelectedListItems SelectedListItems { get; }

        IApplicationContextServiceSelectedListProgramItems SelectedListProgramItems { get; }

        IApplicationContextSharedLoadOnDemandInfo SharedLoadOnDemandInfo { get; set; }

        /// <summary>
        /// Keyed by FrameType, so each frame type maps to at most one load-on-demand info entry.
        /// </summary>
        Dictionary<FrameType, IApplicationContextLoadOnDemandInfo> LoadOndemandInfo { get; set; }

        IApplicationContextServiceCKey CKeys { get; }
    }
}
