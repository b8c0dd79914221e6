using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Programming;
using Interfaces.Services;
using Optional;
using Types.Entities.Systems;
using Types.Programming;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics.System
{
    /// <summary>
    /// Forwards every call to the transceiver's CylindersDispatcher.
    /// </summary>
    public class CylindersEntityContainer : TransceiverEntityContainer, ICylindersEntityContainer
    {
        public CylindersEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public ICylinder GetCylinderByID(int idInstallation, ISystem system, int idCylinder)
        {
            return Transceiver.CylindersDispatcher.GetCylinderByID(idInstallation, system, idCylinder);
        }

        public Task<int> SetCylinderFieldAsync(int idInstallation, int idSystem, int idCylinder, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.CylindersDispatcher.SetCylinderFieldAsync(idInstallation, idSystem, idCylinder, recordVersion, idField, oldValue, newValue);
        }

        public Task<int> SetCylinderTypeAsync(int idInstallation, int idSystem, int idCylinder, int recordVersion, object oldValue, object newValue)
        {
            return Transceiver.CylindersDispatcher.SetCylinderTypeAsync(idInstallation, idSystem, idCylinder, recordVersion, oldValue, newValue);
        }

        public Task<ICylinder> CreateCylinderAsync(int idInstallation, ISystem system)
        {
            return Transceiver.CylindersDispatcher.CreateCylinderAsync(idInstallation, system);
        }

        public Task<IReadOnlyCollection<int>> CreateCylinderRangeAsync(int idInstallation, int idSystem, int howManyCylinders, CylinderSidesType cylinderSidesType)
        {
            return Transceiver.CylindersDispatcher.CreateCylinderRangeAsync(idInstallation, idSystem, howManyCylinders, cylinderSidesType);
        }

        public Task DeleteCylinderAsync(int idInstallation, int idSystem, int idCylinder)
        {
            return Transceiver.CylindersDispatcher.DeleteCylinderAsync(idInstallation, idSystem, idCylinder);
        }

        /// <summary>
        /// The dispatcher finds the cylinder through the system, so the installation and system IDs
        /// are not passed on.
        /// </summary>
        public Task<ICylinderSideProgrammingResult> ProgramCylinderSideAsync(int idInstallation, int idSystem, int idCylinder, ProgrammingCylinderSide side, Option<string> marking, bool reprogramCyl, ISystem system)
        {
            return Transceiver.CylindersDispatcher.ProgramCylinderSideAsync(idCylinder, side, marking, reprogramCyl, system);
        }

        public Task<ISet<ProgrammingCylinderSideWithId>> GetCylindersToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId)
        {
            return Transceiver.CylindersDispatcher.GetCylindersToProgramAsync(idInstallation, idSystem, orderExternalId);
        }

        public ISystemContext SystemContext { get; set; }
    }
}
