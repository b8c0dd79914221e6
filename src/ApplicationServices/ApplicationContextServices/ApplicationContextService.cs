/*
 * Gathers the application context into one object whose sub-services cover areas such as the user,
 * the installation, the session, the UI, selected list items and load-on-demand sorting. The
 * constructor creates all of them, and the properties share them. Most receive the class factory,
 * but Installation and AdminTool are built without it. The get-only properties keep the instance
 * built here for the service's lifetime, while callers can replace SharedLoadOnDemandInfo and
 * LoadOndemandInfo.
 */
using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Entities;
using Interfaces.Services.ApplicationContext;
using ApplicationServices.ApplicationContextService;
using Types.Views;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using ApplicationServices.ApplicationContextService.SubServices;

// LoadOnDemand stuff
using ApplicationContextService.LoadOnDemand;
using Interfaces.LoadOnDemand;

// Selected list items
using ApplicationContextService.SubServices;

namespace ApplicationServices.ApplicationContextServices
{
    /// <summary>
    /// Serves only as a container and has no logic beyond building its parts.
    /// </summary>
    public class ApplicationContextService : IApplicationContextService
    {
        #region Public properties

        /// <summary>
        /// Like the other get-only properties, this is assigned only in the constructor.
        /// </summary>
        public IApplicationContextServiceCKey CKeys { get; }

        public IApplicationContextServiceAAKey AAKey { get; }

        public IApplicationContextServiceAdminTool AdminTool { get; }

        public IApplicationContextServiceUser User { get; }

		public IApplicationContextServiceInstallation Installation { get; }

		public IApplicationContextServiceGeneral General { get; }

		public IApplicationContextServiceSession Session { get; }

		public IApplicationContextServiceSystems Systems { get; }

		public IApplicationContextServiceUI UI { get; }

		public IApplicationContextServiceComputer Computer { get; }

        public IApplicationContextServiceLocalPDSettings LocalPDSettings { get; }

        /// <summary>
        /// Shared selected list items.
        /// </summary>
        /// <returns>
        /// ISelectedListItems
        /// </returns>
        /// <see cref="IApplicationContextServiceSelectedListItems"/>
        public IApplicationContextServiceSelectedListItems SelectedListItems { get; }

        /// <summary>
        /// Selected list items for programs
        /// </summary>
        public IApplicationContextServiceSelectedListProgramItems SelectedListProgramItems { get; }

        /// <summary>
        /// Shared load on demand info, used all the way down to the DB
        /// </summary>
        public IApplicationContextSharedLoadOnDemandInfo SharedLoadOnDemandInfo { get; set; }

        /// <summary>
        /// Load on demand info, populated on FrameType basis, identify the sort info of a given table
        /// </summary>
        public System.Collections.Generic.Dictionary<FrameType, IApplicationContextLoadOnDemandInfo> LoadOndemandInfo { get; set; }
		#endregion

		#region Constructor

		/// <summary>
		/// The constructor of the ApplicationService module.
		/// </summary>
		public ApplicationContextService(IClassFactory classFactory)
        {
            // Built first; its constructor subscribes to user and language messages through the
            // factory's message manager, so those messages are handled from here on.
            User = new ApplicationContextServiceUser(classFactory);
            // Unlike most of its siblings, this is created without the class factory.
            Installation = new ApplicationContextServiceInstallation();
			// Each sub-service gets the factory directly, and none is passed to another here, so
			// the order of these assignments carries no dependency between them.
			General = new ApplicationContextServiceGeneral(classFactory);
			Session = new ApplicationContextServiceSession(classFactory);
			Systems = new ApplicationContextServiceSystems(classFactory);
			// This is also built without the factory.
			AdminTool = new ApplicationContextServiceAdminTool();
			AAKey = new ApplicationContextServiceAAKey(classFactory);
			UI = new ApplicationContextServiceUI(classFactory);
			Computer = new ApplicationContextServiceComputer(classFactory);
			LocalPDSettings = new ApplicationContextServiceLocalPDSettings(classFactory);
            SelectedListItems = new ApplicationContextServiceSelectedListItems(classFactory);
            SelectedListProgramItems = new ApplicationContextServiceSelectedListProgramItems(classFactory);
            // Starts with a fresh instance, but the public setter lets callers swap it later.
            SharedLoadOnDemandInfo = new ApplicationContextSharedLoadOnDemandInfo(classFactory);
            // Starts empty and is filled per FrameType later, so reading with the indexer before
            // an entry exists throws KeyNotFoundException, which TryGetValue avoids.
            LoadOndemandInfo = new Dictionary<FrameType, IApplicationContextLoadOnDemandInfo>();
            CKeys = new ApplicationContextServiceCKey(classFactory);
        }
        #endregion Constructor
    }
}
