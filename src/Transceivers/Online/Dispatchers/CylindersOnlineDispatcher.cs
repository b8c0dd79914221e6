using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CustomExceptions.Entities.Cylinders;
using UIModel.Replies;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Programming;
using OnlineSOs;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using OnlineSOs.Replies.ElectronicKeys;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Optional;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.Entities.Systems;
using Types.General;
using Types.Programming;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Cylinder calls on the cylinders service, run by the shared job runner; the grouped page goes
    /// through the grouped elements dispatcher. Programming a side answers with the cylinder's
    /// commands, run before the result code is checked.
    /// </summary>
    public class CylindersOnlineDispatcher : OnlineDispatcherBase<ICylindersServiceContract>, ICylindersTransceiverDispatcher
    {
        private readonly WebJobRunner _runner;
        private readonly GroupedElementsDispatcher _groupedElementsDispatcher;

        public CylindersOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, WebJobRunner runner, GroupedElementsDispatcher groupedElementsDispatcher)
            : this(classFactory, clientMulticommandProcessor, runner, groupedElementsDispatcher, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public CylindersOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, WebJobRunner runner, GroupedElementsDispatcher groupedElementsDispatcher, ICylindersServiceContract client)
            : base(classFactory, client, f => f.CreateCylindersService())
        {
            MulticommandProcessor = clientMulticommandProcessor;
            _runner = runner;
            _groupedElementsDispatcher = groupedElementsDispatcher;
        }

        private GetCylinderRangeBySystemServerMessage RangeMessage(CylinderArrangement arrangement, PageIndex pageIndex, int pageSize, ISystem system)
        {
            return new GetCylinderRangeBySystemServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = system.Ref_IDInstallation,
                IDSystem = system.ID,
                PageIndex = pageIndex,
                PageSize = pageSize,
                Arrangement = arrangement
            };
        }

        /// <summary>
        /// Every cylinder of the system: no group left out, and those outside any group and the
        /// mechanical ones taken too.
        /// </summary>
        public RangeInformation<ICylinder> GetCylindersRangeBySystem(ISystem system, PageIndex pageIndex, int pageSize, Sorting<ElementSortingField>? sorting, Option<string> filter)
        {
            return GetCylindersRangeBySystem(new CylinderArrangement
            {
                ElementsSorting = sorting,
                ElementsFilter = filter,
                SelectElectronicOutsideGroup = true,
                SelectMechanical = true
            }, pageIndex, pageSize, system);
        }

        public RangeInformation<ICylinder> GetCylindersRangeBySystem(CylinderArrangement arrangement, PageIndex pageIndex, int pageSize, ISystem system)
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetCylinderRangeBySystem(RangeMessage(arrangement, pageIndex, pageSize, system));
                return new RangeInformation<ICylinder>
                {
                    Elements = reply.Elements.Select(c => CylinderSOConversions.CylinderSOToCylinder(c, system)).ToList(),
                    Total = reply.Total,
                    TotalFiltered = reply.TotalFiltered
                };
            }, new RangeInformation<ICylinder>(), JobType.DispatcherGetCylindersRangeBySystem);
        }

        public GroupedCylinderRangeInformation<ICylinder> GetGroupedCylindersRangeBySystem(CylinderArrangement arrangement, PageIndex pageIndex, int pageSize, ISystem system)
        {
            return _groupedElementsDispatcher.GetGroupedCylinderRange(
                () => Client.GetGroupedCylindersRangeBySystem(RangeMessage(arrangement, pageIndex, pageSize, system)),
                (CylinderSO c) => CylinderSOConversions.CylinderSOToCylinder(c, system),
                JobType.DispatcherGetCylindersRangeBySystem);
        }

        public ICylinder GetCylinderByID(int idInstallation, ISystem system, int idCylinder)
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                var cylinderSO = Client.GetCylinderByID(new GetCylinderByIDServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = idInstallation,
                    IDSystem = system.ID,
                    IDCylinder = idCylinder
                });
                return cylinderSO == null ? null : CylinderSOConversions.CylinderSOToCylinder(cylinderSO, system);
            }, null, JobType.DispatcherGetCylinderByID);
        }

        public Task<int> SetCylinderFieldAsync(int idInstallation, int idSystem, int idCylinder, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => Client.SetCylinderField(new SetCylinderFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                IDCylinder = idCylinder,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientCylindersGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientCylindersGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue)
            }), 0, JobType.DispatcherSetCylinderFieldAsync));
        }

        /// <summary>
        /// The values are the cylinder's CylinderSidesType before and after.
        /// </summary>
        public Task<int> SetCylinderTypeAsync(int idInstallation, int idSystem, int idCylinder, int recordVersion, object oldValue, object newValue)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => Client.SetCylinderType(new SetCylinderTypeServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                IDCylinder = idCylinder,
                RecordVersion = recordVersion,
                OldValue = CylinderSOConversions.CylinderSidesTypeToCylinderSidesTypeSO((CylinderSidesType)oldValue),
                NewValue = CylinderSOConversions.CylinderSidesTypeToCylinderSidesTypeSO((CylinderSidesType)newValue)
            }), 0, JobType.DispatcherSetCylinderTypeAsync));
        }

        public Task<ICylinder> CreateCylinderAsync(int idInstallation, ISystem system)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => CylinderSOConversions.CylinderSOToCylinder(
                Client.CreateCylinder(new CreateCylinderServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = idInstallation,
                    IDSystem = system.ID
                }), system), null, JobType.DispatcherCreateCylinderAsync));
        }

        public Task<IReadOnlyCollection<int>> CreateCylinderRangeAsync(int idInstallation, int idSystem, int howManyCylinders, CylinderSidesType cylinderSidesType)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh<IReadOnlyCollection<int>>(() => Client.CreateCylinderRange(new CreateCylinderRangeServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                HowManyCylinders = howManyCylinders,
                CylinderSidesType = CylinderSOConversions.CylinderSidesTypeToCylinderSidesTypeSO(cylinderSidesType)
            }), new int[0], JobType.DispatcherCreateCylinderRangeAsync));
        }

        public Task DeleteCylinderAsync(int idInstallation, int idSystem, int idCylinder)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() =>
            {
                Client.DeleteCylinder(new DeleteCylinderServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem,
                    IDCylinder = idCylinder
                });
                return true;
            }, false, JobType.DispatcherDeleteCylinderAsync));
        }

        /// <summary>
        /// The reply of the last command carries the cylinder and the side programmed; a result
        /// other than 0 means the side was not programmed.
        /// </summary>
        public Task<ICylinderSideProgrammingResult> ProgramCylinderSideAsync(int idCylinder, ProgrammingCylinderSide side, Option<string> marking, bool reprogramCyl, ISystem system)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh<ICylinderSideProgrammingResult>(() =>
            {
                var reply = ProcessMulticommandServerReply(Client.ProgramCylinderSide(new ProgramCylinderSideServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDInstallation = system.Ref_IDInstallation,
                    IDSystem = system.ID,
                    IDCylinder = idCylinder,
                    Side = CylinderSOConversions.ProgrammingCylinderSideToProgrammingCylinderSideSO(side),
                    CylinderMarking = marking,
                    SecondsUTCOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalSeconds,
                    ReprogramCyl = reprogramCyl
                }));
                if (reply.ResultCode != 0)
                    throw new CylinderNotUpdatedException(system.Ref_IDInstallation, system.ID, idCylinder);
                var programmed = MulticommandDataSerializer.DeserializeMulticommandData<ProgramCylinderSideServerReply>(reply.Data);
                return new CylinderSideProgrammingResult
                {
                    Cylinder = CylinderSOConversions.CylinderSOToCylinder(programmed.Cylinder, system),
                    Side = CylinderSOConversions.ProgrammingCylinderSideSOToProgrammingCylinderSide(programmed.Side)
                };
            }));
        }

        public Task<ISet<ProgrammingCylinderSideWithId>> GetCylindersToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh<ISet<ProgrammingCylinderSideWithId>>(() => Client.GetCylindersToProgram(new GetElementsToProgramServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                OrderExternalId = orderExternalId
            }).CylindersToProgram, new HashSet<ProgrammingCylinderSideWithId>()));
        }
    }
}
