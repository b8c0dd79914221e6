/*
 * Tracks overall load progress for a system: a LoadedStatus, a total and a completed step count,
 * and one detailed per-section status object. The three settable properties store the value and
 * then call Changed with the property's name on every write, even when the value is the same.
 * DetailedStatus is created once in the constructor and has no setter, so section updates made
 * through it call no Changed from this class.
 */
using Interfaces.DataContainers;
using Interfaces.DataContainers.SystemLoaders;
using Types.DataContainers.SystemLoaders;
using Utilities;
using Managers.DataManager.DataContainers.SystemLoaders.SystemProgressProgressTracker;

using SYSTEM_MESSAGES = MessagesManager.Messages.SystemLoader;
using SPECIFIC_MESSAGES = MessagesManager.Messages.SystemLoader.SpecificSections;

namespace Managers.DataManager.DataContainers.SystemLoaders.SystemProgressProgressTrackers
{
	/// <summary>
	/// Systems loader messages tracker
	/// </summary>
    public class SystemLoaderProgressTracker : PropertyChangedNotifierSource, Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker.ISystemLoaderProgressTracker
	{

#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
        public SystemLoaderProgressTracker()
        {
			// Fields are set directly here, so construction calls Changed for nothing; a new
			// tracker starts NotReady with every section at NotRequired.
			_LoadedStatus = SystemLoadedStatus.NotReady;
            _DetailedStatus = new SystemLoaderProgressTrackerDetailed();
        }
#endregion

#region Properties

		/// <summary>
        /// Access to the system loaded status
        /// </summary>
        public SystemLoadedStatus LoadedStatus
        {
            get { return(_LoadedStatus); }
            set
            {
                _LoadedStatus = value;
                Changed("LoadedStatus");
            }
        }
        private SystemLoadedStatus _LoadedStatus;

		/// <summary>
		/// Access to the detailed status section
		/// </summary>
		public Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker.ISystemLoaderProgressTrackerDetailed DetailedStatus
		{
			get { return( _DetailedStatus ); }
		}
        private Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker.ISystemLoaderProgressTrackerDetailed _DetailedStatus;

		/// <summary>
		/// The total amount of steps
		/// </summary>
		public int TotalSteps
		{
			get
			{
				return( _TotalSteps );
			}
			set
			{
				_TotalSteps = value;
				Changed( "TotalSteps" );
			}
		}
		private int _TotalSteps;

		/// <summary>
		/// The amount of completed steps
		/// </summary>
		public int CompletedSteps
		{
			get
			{
				return( _CompletedSteps );
			}
			set
			{
				_CompletedSteps = value;
				// Stored independently of TotalSteps; any relation between the two counts is left
				// to the code that sets both.
				Changed( "CompletedSteps" );
			}
		}
		private int _CompletedSteps;
#endregion

	}
}
