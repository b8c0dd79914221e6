/*
 * Forwards cylinder reads, edits, creation, deletion and programming to the cylinders entity
 * container, which is taken from the current system context's data container. Each call first
 * reads the installation ID, system ID or whole system from SystemContext.System, and then passes
 * them to the container along with the caller's arguments. The context must therefore be set
 * before any cylinder call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Programming;
using Interfaces.Services;
using Interfaces.Services.Base;
using Optional;
using Types.Entities.Systems;
using Types.Programming;
namespace CylindersService {
	public class CylindersService : ICylindersService, ISystemIndexedService {

		private IClassFactory _ClassFactory;
		private ISystemContext _SystemContext;
		private IClassFactoryEntities _ClassFactoryEntities;

		/// <summary>
		/// This constructor leaves SystemContext null, so the setter must assign it before any
		/// cylinder method runs. Otherwise reading System or DataContainer fails.
		/// </summary>
		public CylindersService(IClassFactory classFactory) {
			_ClassFactory = classFactory;
		}

		public CylindersService(IClassFactory classFactory, ISystemContext systemContext) {
			_ClassFactory = classFactory;
			_SystemContext = systemContext;
		}

		private IClassFactory ClassFactory => _ClassFactory;
		public ISystemContext SystemContext {
			get { return _SystemContext; }
			set { _SystemContext = value; }
		}

		/// <summary>
		/// DataContainer and EntityContainer are looked up again on each access, so a new
		/// SystemContext takes effect on the next call.
		/// </summary>
		private IDataContainer DataContainer => SystemContext.DataContainer;

		private IClassFactoryEntities ClassFactoryEntities {
			get {
				if (_ClassFactoryEntities == null) {
					_ClassFactoryEntities = ClassFactory.Entities;
				}
				return _ClassFactoryEntities;
			}
		}

		private ICylindersEntityContainer EntityContainer => DataContainer.GetEntityContainer<ICylindersEntityContainer>();

		/// <summary>
		/// The installation ID comes from the system's reference field, not from the context
		/// itself.
		/// </summary>
		private int IDInstallation => System.Ref_IDInstallation;
		
		private int IDSystem => System.ID;

		private ISystem System => SystemContext.System;
		



		/// <summary>
		/// Runs the synchronous lookup on a thread-pool thread through Task.Run.
		/// </summary>
		public Task<ICylinder> GetCylinderByIDAsync(int idCylinder) {
			return Task.Run(() => GetCylinderByID(idCylinder));
		}

		public ICylinder GetCylinderByID(int idCylinder) {
			return EntityContainer.GetCylinderByID(IDInstallation, System, idCylinder);
		}
	    
	    
		public Task<int> SetCylinderFieldAsync(int idCylinder, int recordVersion, int idField, object oldValue, object newValue) { 
			return EntityContainer.SetCylinderFieldAsync(IDInstallation, IDSystem, idCylinder, recordVersion, idField, oldValue, newValue);
		}

		/// <summary>
		/// This overload has no field ID and calls SetCylinderTypeAsync, so it changes the
		/// cylinder's type rather than a numbered field.
		/// </summary>
		public Task<int> SetCylinderFieldAsync(int idCylinder, int recordVersion, object oldValue, object newValue) {
			return EntityContainer.SetCylinderTypeAsync(IDInstallation, IDSystem, idCylinder, recordVersion, oldValue, newValue);
	    }
		
		
		public Task<ICylinder> CreateCylinderAsync() {
			return EntityContainer.CreateCylinderAsync(IDInstallation, System);
		}

		public Task<IReadOnlyCollection<int>> CreateCylinderRangeAsync(int quantity, CylinderSidesType cylinderSidesType) {
			return EntityContainer.CreateCylinderRangeAsync(IDInstallation, IDSystem, quantity, cylinderSidesType);
		}
		
		public Task DeleteCylinderAsync(int idCylinder) {
			return EntityContainer.DeleteCylinderAsync(IDInstallation, IDSystem, idCylinder);
		}


		public Task<ICylinderSideProgrammingResult> ProgramCylinderSideAsync(int idCylinder, ProgrammingCylinderSide side, Option<string> marking, bool reprogramCyl = false) {
			return EntityContainer.ProgramCylinderSideAsync(IDInstallation, IDSystem, idCylinder, side, marking, reprogramCyl, System);
		}

		/// <summary>
		/// Passes the context's OpenedByOrderId along with the IDs, so the container receives the
		/// order under which the system was opened.
		/// </summary>
		public Task<ISet<ProgrammingCylinderSideWithId>> GetCylindersToProgramAsync() {
			return EntityContainer.GetCylindersToProgramAsync(IDInstallation, IDSystem, SystemContext.OpenedByOrderId);
		}

	}
}
