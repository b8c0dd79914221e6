/*
 * Records a load status for each of the ten system sections and answers whether each one is ready.
 * Every status starts as NotRequired, and a loader overwrites the sections it intends to load, as
 * the standard loaders do by setting NotReady first and Ready once a section finishes. Each
 * Is...Ready method fails only on NotReady, so a section left at its default or marked NotRequired
 * reads as ready exactly like a loaded one. The properties are plain stores with no change
 * notification.
 */
using Interfaces.DataContainers;
using Interfaces.DataContainers.SystemLoaders;
using Types.DataContainers.SystemLoaders;

namespace Managers.DataManager.DataContainers.SystemLoaders.SystemProgressProgressTracker
{
	/// <summary>
	/// Serves as the object SystemLoaderProgressTracker exposes as DetailedStatus; writes here
	/// reach callers only when they poll a property or an Is...Ready method.
	/// </summary>
	public class SystemLoaderProgressTrackerDetailed : Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker.ISystemLoaderProgressTrackerDetailed
	{
		#region Properties

		public SystemLoaderSectionStatus SystemInformation
		{
			get
			{
				return( _SystemInformation );
			}
			set
			{
				_SystemInformation = value;
			}
		}

		public SystemLoaderSectionStatus SystemCounters
		{
			get
			{
				return( _SystemCounters );
			}
			set
			{
				_SystemCounters = value;
			}
		}

		public SystemLoaderSectionStatus MechanicalPositions
		{
			get
			{
				return( _MechanicalPositions );
			}
			set
			{
				_MechanicalPositions = value;
			}
		}

		public SystemLoaderSectionStatus MechanicalKeys
		{
			get
			{
				return( _MechanicalKeys );
			}
			set
			{
				_MechanicalKeys = value;
			}
		}

		/// <summary>
		/// Both standard loaders set this to NotRequired and neither queues a cylinder task, so for
		/// them it never moves to Ready and IsCylindersReady still returns true.
		/// </summary>
		public SystemLoaderSectionStatus Cylinders
		{
			get
			{
				return( _Cylinders );
			}
			set
			{
				_Cylinders = value;
			}
		}

		public SystemLoaderSectionStatus KeyGroups
		{
			get
			{
				return( _KeyGroups );
			}
			set
			{
				_KeyGroups = value;
			}
		}

		public SystemLoaderSectionStatus ElectronicKeys
		{
			get
			{
				return( _ElectronicKeys );
			}
			set
			{
				_ElectronicKeys = value;
			}
		}

		public SystemLoaderSectionStatus RemotePDs
		{
			get
			{
				return( _RemotePDs );
			}
			set
			{
				_RemotePDs = value;
			}
		}

		public SystemLoaderSectionStatus LocalPDs
		{
			get
			{
				return( _LocalPDs );
			}
			set
			{
				_LocalPDs = value;
			}
		}

		public SystemLoaderSectionStatus CKeys
		{
			get
			{
				return( _CKeys );
			}
			set
			{
				_CKeys = value;
			}
		}
		#endregion

		#region Fields
		/// <summary>
		/// NotRequired defaults let a loader touch only the sections it loads: the mechanical
		/// loader never writes KeyGroups, ElectronicKeys, RemotePDs, LocalPDs or CKeys, so all five
		/// keep NotRequired and their checks return true.
		/// </summary>
		private SystemLoaderSectionStatus _SystemInformation = SystemLoaderSectionStatus.NotRequired;
		private SystemLoaderSectionStatus _SystemCounters = SystemLoaderSectionStatus.NotRequired;
		private SystemLoaderSectionStatus _MechanicalPositions = SystemLoaderSectionStatus.NotRequired;
		private SystemLoaderSectionStatus _MechanicalKeys = SystemLoaderSectionStatus.NotRequired;
		private SystemLoaderSectionStatus _Cylinders = SystemLoaderSectionStatus.NotRequired;
		private SystemLoaderSectionStatus _KeyGroups = SystemLoaderSectionStatus.NotRequired;
		private SystemLoaderSectionStatus _ElectronicKeys = SystemLoaderSectionStatus.NotRequired;
		private SystemLoaderSectionStatus _RemotePDs = SystemLoaderSectionStatus.NotRequired;
		private SystemLoaderSectionStatus _LocalPDs = SystemLoaderSectionStatus.NotRequired;
		private SystemLoaderSectionStatus _CKeys = SystemLoaderSectionStatus.NotRequired;
		#endregion

		#region Methods

		/// <summary>
		/// Determines if the system information element is loaded
		/// </summary>
		public bool IsSystemInformationReady()
		{
			// Only NotReady is rejected; Ready, NotRequired or any other value gives true. For
			// example, after SetupDetailProgress sets NotReady this returns false until the
			// information task sets Ready, and it stays false if that load throws or cancellation
			// stops the task first.
			if( SystemInformation == SystemLoaderSectionStatus.NotReady ) { return( false ); }

			return( true );
		}

		/// <summary>
		/// Determines if the system counters is loaded
		/// </summary>
		public bool IsSystemCountersReady()
		{
			if( SystemCounters == SystemLoaderSectionStatus.NotReady ) { return( false ); }

			return( true );
		}

		/// <summary>
		/// Determines if the mechanical positions element is loaded
		/// </summary>
		public bool IsMechanicalPositionsReady()
		{
			if( MechanicalPositions == SystemLoaderSectionStatus.NotReady ) { return( false ); }

			return( true );
		}

		/// <summary>
		/// Determines if the mechanical keys element is loaded
		/// </summary>
		public bool IsMechanicalKeysReady()
		{
			if( MechanicalKeys == SystemLoaderSectionStatus.NotReady ) { return( false ); }

			return( true );
		}

		/// <summary>
		/// Determines if the cylinders element is loaded
		/// </summary>
		public bool IsCylindersReady()
		{
			if( Cylinders == SystemLoaderSectionStatus.NotReady ) { return( false ); }

			return( true );
		}

		/// <summary>
		/// Determines if the keyGroups element is loaded
		/// </summary>
		public bool IsKeyGroupsReady()
		{
			if( KeyGroups == SystemLoaderSectionStatus.NotReady ) { return( false ); }

			return( true );
		}

		/// <summary>
		/// Determines if the electronicKeys element is loaded
		/// </summary>
		public bool IsElectronicKeysReady()
		{
			if( ElectronicKeys == SystemLoaderSectionStatus.NotReady ) { return( false ); }

			return( true );
		}

		/// <summary>
		/// Determines if the remotePDs element is loaded
		/// </summary>
		public bool IsRemotePDsReady()
		{
			// In the CLIQ loader RemotePDs becomes Ready with no awaited load, right after its
			// service is fetched, unless cancellation is seen first.
			if( RemotePDs == SystemLoaderSectionStatus.NotReady ) { return( false ); }

			return( true );
		}

		/// <summary>
		/// Determines if the localPDs element is loaded
		/// </summary>
		public bool IsLocalPDsReady()
		{
			if( LocalPDs == SystemLoaderSectionStatus.NotReady ) { return( false ); }

			return( true );
		}

		/// <summary>
		/// Determines if the CKeys element is loaded
		/// </summary>
		public bool IsCKeysReady()
		{
			// CKeys is NotRequired in both standard loaders, set explicitly by the CLIQ loader and
			// left as the default by the mechanical one, so this check returns true for either.
			if( CKeys == SystemLoaderSectionStatus.NotReady ) { return( false ); }

			return( true );
		}
		#endregion
	}
}
