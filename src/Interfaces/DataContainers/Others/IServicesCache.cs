/*
 * Groups eleven service references in one object. Every property has a getter and a setter, so the
 * services can be assigned or replaced one at a time.
 */
using Interfaces.Services;

namespace Interfaces.DataContainers.Others
{
  public interface IServicesCache
  {
    #region Properties
    ISystemService SystemService { get; set; }
    ISystemCountersService SystemCountersService { get; set; }
    IMechanicalPositionsService MechanicalPositionsService { get; set; }
    ICylindersService CylindersService { get; set; }
    IMechanicalKeysService MechanicalKeysService { get; set; }
    IKeyGroupsService KeyGroupsService { get; set; }
    IElectronicKeysService ElectronicKeysService { get; set; }
    IRemotePDsService RemotePDsService { get; set; }
    ILocalPDsService LocalPDsService { get; set; }
    ICKeysService CKeysService { get; set; }
    IKeyAccessesService KeyAccessesService { get; set; }

    #endregion

  }
}
