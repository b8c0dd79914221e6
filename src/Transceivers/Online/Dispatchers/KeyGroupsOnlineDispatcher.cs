using System;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using OnlineSOs;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using OnlineSOs.Messages.KeyGroups;
using OnlineSOUtils.Conversions;
using Optional;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Entities.Systems;
using Types.General;
using UIModel.EntityRanges;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Key group calls on the key groups service, run by the shared job runner.
    /// </summary>
    public class KeyGroupsOnlineDispatcher : OnlineDispatcherBase<IKeyGroupsServiceContract>, IKeyGroupsTransceiverDispatcher
    {
        private readonly WebJobRunner _runner;

        public KeyGroupsOnlineDispatcher(IClassFactory classFactory, WebJobRunner runner) : this(classFactory, runner, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public KeyGroupsOnlineDispatcher(IClassFactory classFactory, WebJobRunner runner, IKeyGroupsServiceContract client) : base(classFactory, client, f => f.CreateKeyGroupsService())
        {
            _runner = runner;
        }

        /// <summary>
        /// Every call here waits for its reply, so there is no load in progress to cancel.
        /// </summary>
        public void CancelLoad()
        {
        }

        public IKeyGroupsRangeInformation GetKeyGroupsRangeBySystem(int rangeFrom, int rangeTo, ISystem system)
        {
            return _runner.RunWithTokenRefresh<IKeyGroupsRangeInformation>(() =>
            {
                var reply = Client.GetKeyGroupsRangeBySystem(new GetKeyGroupsRangeBySystemServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = system.Ref_IDInstallation,
                    IDSystem = system.ID,
                    RangeFrom = rangeFrom,
                    RangeTo = rangeTo
                });
                var range = new KeyGroupsRangeInformation(reply.RangeFrom, reply.RangeTo, reply.TotalKeyGroups, reply.TotalElectronicKeys);
                range.KeyGroups.AddRange(reply.KeyGroups.Select(g => KeyGroupSOConversions.KeyGroupSOToKeyGroup(g, system)));
                return range;
            }, new KeyGroupsRangeInformation(rangeFrom, rangeTo, 0, 0), JobType.DispatcherGetKeyGroupsRangeBySystem);
        }

        public IKeyGroup GetKeyGroupByID(int idKeyGroup, ISystem system)
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                var groupSO = Client.GetKeyGroupByID(new GetKeyGroupByIDServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = system.Ref_IDInstallation,
                    IDSystem = system.ID,
                    IDKeyGroup = idKeyGroup
                });
                return groupSO == null ? null : KeyGroupSOConversions.KeyGroupSOToKeyGroup(groupSO, system);
            }, null, JobType.DispatcherGetKeyGroupByID);
        }

        public Task<int> SetKeyGroupFieldAsync(int idInstallation, int idSystem, int idKeyGroup, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => Client.SetKeyGroupField(new SetKeyGroupFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                IDKeyGroup = idKeyGroup,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientKeyGroupsGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientKeyGroupsGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue)
            }), 0, JobType.DispatcherSetKeyGroupFieldAsync));
        }

        public Task<int> ChangeKeyGroupTypeAsync(int idInstallation, int idSystem, int idKeyGroup, int recordVersion, KeyGroupType oldKeyGroupType, KeyGroupType newKeyGroupType)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => Client.ChangeKeyGroupType(new ChangeKeyGroupTypeServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                IDKeyGroup = idKeyGroup,
                RecordVersion = recordVersion,
                OldKeyGroupType = KeyGroupSOConversions.KeyGroupTypeToKeyGroupSOType(oldKeyGroupType),
                NewKeyGroupType = KeyGroupSOConversions.KeyGroupTypeToKeyGroupSOType(newKeyGroupType)
            }), 0, JobType.DispatcherChangeKeyGroupTypeAsync));
        }

        public Task<IKeyGroup> CreateKeyGroupAsync(ISystem system)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => KeyGroupSOConversions.KeyGroupSOToKeyGroup(
                Client.CreateKeyGroup(new CreateKeyGroupServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = system.Ref_IDInstallation,
                    IDSystem = system.ID
                }), system), null, JobType.DispatcherCreateKeyGroupAsync));
        }

        public Task<int> CreateKeyGroupsRangeAsync(int idInstallation, int idSystem, int howManyKeygroups)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => Client.CreateKeyGroupsRange(new CreateKeyGroupsRangeServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                HowManyKeyGroups = howManyKeygroups
            }), 0, JobType.DispatcherCreateKeyGroupsRangeAsync));
        }

        public Task<int> DeleteKeyGroupAsync(int idInstallation, int idSystem, int idKeyGroup)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => Client.DeleteKeyGroup(new DeleteKeyGroupServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                IDKeyGroup = idKeyGroup
            }), 0, JobType.DispatcherDeleteKeyGroupAsync));
        }

        public Task<IEntityList<IKeyGroup>> GetAllKeyGroupsByIDSystemAsync(int idInstallation, int idSystem)
        {
            // A faulted task, which the container's load rethrows: a later load asks again and
            // meets the same error.
            return Task.FromException<IEntityList<IKeyGroup>>(new NotSupportedException("The key groups service has no operation GetAllKeyGroupsByIDSystem."));
        }

        public Task UpdateKeyGroupAsync(IKeyGroup keyGroup)
        {
            throw new NotSupportedException("The key groups service has no operation UpdateKeyGroup.");
        }

        public RangeInformation<IKeyGroup> GetGroupsRangeBySystem(ISystem system, PageIndex pageIndex, int pageSize, Sorting<GroupSortingField>? sorting, Option<string> filter)
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetKeyGroupsRange(new GetGroupsRangeServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = system.Ref_IDInstallation,
                    IDSystem = system.ID,
                    PageIndex = pageIndex,
                    PageSize = pageSize,
                    Sorting = sorting,
                    Filter = filter
                });
                return new RangeInformation<IKeyGroup>
                {
                    Elements = reply.Elements.Select(g => KeyGroupSOConversions.KeyGroupSOToKeyGroup(g, system)).ToList(),
                    Total = reply.Total,
                    TotalFiltered = reply.TotalFiltered
                };
            }, new RangeInformation<IKeyGroup>(), JobType.DispatcherGetKeyGroupsRangeBySystem);
        }
    }
}
