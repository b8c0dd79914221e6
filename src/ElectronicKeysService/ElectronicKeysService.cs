/*
 * Serves electronic key operations for one system: it takes the current system from SystemContext
 * and passes it on to the electronic keys entity container, which is fetched from that context's
 * data container. Creating, updating, deleting, programming and saving keys go straight to that
 * container. Most reads first call CheckDataIsLoaded, then build an entity view over the
 * container's DataList and narrow it with one of the two private filter callbacks, usually inside
 * Task.Run. SystemContext has to be set, either through the two-argument constructor or through
 * the property, before any member that reaches the container is called.
 */
using Optional;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Collections;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Base;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Programming;
using Interfaces.Services;
using Interfaces.Services.Base;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Types.Programming;
using UIModel.EntityRanges;

namespace ElectronicKeysService
{
    public class ElectronicKeysService : IElectronicKeysService, ISystemIndexedService

    {

        /// <summary>
        /// Supplied by both constructors; its Entities member is read on first need and cached in
        /// _ClassFactoryEntities below.
        /// </summary>
        private IClassFactory _ClassFactory;
        private IClassFactoryEntities _ClassFactoryEntities;

        private Interfaces.Services.ISystemContext _SystemContext;

        /// <summary>
        /// Leaves _SystemContext null, so the SystemContext setter must run before any member that
        /// goes through DataContainer; otherwise that access throws a NullReferenceException.
        /// </summary>
        public ElectronicKeysService(IClassFactory classFactory)
        {
            this._ClassFactory = classFactory;
        }

        public ElectronicKeysService(IClassFactory classFactory, Interfaces.Services.ISystemContext systemContext)
        {
            this._ClassFactory = classFactory;
            this._SystemContext = systemContext;
        }

        private IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }

        public Interfaces.Services.ISystemContext SystemContext
        {
            get
            {
                return _SystemContext;
            }
            set
            {
                _SystemContext = value;
            }
        }

        private IDataContainer DataContainer
        {
            get
            {
                return this.SystemContext.DataContainer;
            }
        }

        /// <summary>
        /// Looked up again on every access instead of being cached, so assigning a new
        /// SystemContext takes effect on the next call.
        /// </summary>
        private IElectronicKeysEntityContainer EntityContainer
        {
            get
            {
                return this.DataContainer.GetEntityContainer<IElectronicKeysEntityContainer>();
            }
        }

        /// <summary>
        /// Lazily caches ClassFactory.Entities on first use; if that returns null, the lookup is
        /// simply tried again on the next access.
        /// </summary>
        private IClassFactoryEntities ClassFactoryEntities
        {
            get
            {
                if (_ClassFactoryEntities == null)
                {
                    _ClassFactoryEntities = this.ClassFactory.Entities;
                }

                return _ClassFactoryEntities;
            }
        }

        /// <summary>
        /// Read from the current system on each access and passed, together with IDSystem, to the
        /// container calls that take plain ids instead of the system object.
        /// </summary>
        private int IDInstallation
        {
            get
            {
                return SystemContext.System.Ref_IDInstallation;
            }
        }

        private int IDSystem
        {
            get
            {
                return SystemContext.System.ID;
            }
        }

        /// <summary>
        /// Builds the range object from the two bounds and a third argument of 0, without reading
        /// the container or the system context.
        /// </summary>
        public IElectronicKeysRangeInformation GetElectronicKeysRangeBySystem(int rangeFrom, int rangeTo)
        {
            return new ElectronicKeysRangeInformation(rangeFrom, rangeTo, 0);
        }


        /// <summary>
        /// Runs the synchronous lookup on the thread pool so the caller is not blocked while the
        /// container searches.
        /// </summary>
        public Task<IElectronicKey> GetElectronicKeyByIDAsync(int idElectronicKey)
        {
            return Task.Run(() => GetElectronicKeyByID(idElectronicKey));
        }

        public IElectronicKey GetElectronicKeyByID(int idElectronicKey)
        {
            return EntityContainer.GetElectronicKeyByID(idElectronicKey, SystemContext.System);
        }

        /// <summary>
        /// Hands both the old and the new value and the caller's recordVersion to the container,
        /// and returns whatever int the container's task yields.
        /// </summary>
        public Task<int> SetElectronicKeyFieldAsync(int idElectronicKey, int recordVersion, int idField, object oldValue, object newValue)
        {
            return EntityContainer.SetElectronicKeyFieldAsync(this.IDInstallation, this.IDSystem, idElectronicKey, recordVersion, idField, oldValue, newValue);
        }

        public Task<IElectronicKey> CreateNewCLIQGOElectronicKeyAsync()
        {
            return EntityContainer.CreateNewCLIQGOElectronicKeyAsync(SystemContext.System);
        }
        public Task<IElectronicKey> CreateNewElectronicKeyAsync(int idGroup)
        {
            return EntityContainer.CreateNewElectronicKeyAsync(idGroup, SystemContext.System);
        }


        public Task<int> CreateElectronicKeysRangeAsync(int idGroup, int quantity, bool isCliqConnect)
        {
            return EntityContainer.CreateElectronicKeysRangeAsync(this.IDInstallation, this.IDSystem, idGroup, quantity, isCliqConnect);
        }

        public Task DeleteElectronicKeyAsync(int idElectronicKey)
        {
            return EntityContainer.DeleteElectronicKeyAsync(this.IDInstallation, this.IDSystem, idElectronicKey);
        }

        /// <summary>
        /// The container takes reprogramKey before removeFullAccessForDynamicKeys, the reverse of
        /// this method's parameter order, so keep the two swapped when editing this call.
        /// </summary>
        public Task<IElectronicKeyProgrammingResult> ProgramElectronicKeyAsync(int idElectronicKey, Option<string> marking, bool removeFullAccessForDynamicKeys, bool reprogramKey = false)
        {
            return EntityContainer.ProgramElectronicKeyAsync(idElectronicKey, marking, reprogramKey, removeFullAccessForDynamicKeys, SystemContext.System);
        }

        public Task<SortedSet<ProgrammingElectronicKey>> GetElectronicKeysToProgramAsync()
        {
            // Adds the context's OpenedByOrderId to the installation and system ids, so the
            // container gets the order the system was opened by.
            return EntityContainer.GetElectronicKeysToProgramAsync(IDInstallation, IDSystem, SystemContext.OpenedByOrderId);
        }

        public Task LoadElectronicKeys()
        {
            return EntityContainer.LoadElectronicKeysAsync();
        }

        public bool AreTherePendingChanges()
        {
            return EntityContainer.AreTherePendingChanges();
        }


        public Task SavePendingChanges()
        {
            return EntityContainer.SavePendingChanges();
        }

        /// <summary>
        /// Builds a view over the whole DataList, filters it with FilterByIDKeyGroup (the id
        /// arrives boxed as filterArgs) and returns how many keys remain.
        /// </summary>
        public Task<int> CountElectronicKeysByKeyGroupAsync(int idKeyGroup)
        {
            return Task.Run(() =>
            {
                EntityContainer.CheckDataIsLoaded();
                IEntityView<IElectronicKey> electronicKeys = ClassFactoryEntities.GenerateEntityView<IElectronicKey>(EntityContainer.DataList);
                electronicKeys.SetFilter(FilterByIDKeyGroup, idKeyGroup);

                return electronicKeys.Count();
            });
        }

        /// <summary>
        /// Returns an unfiltered view, so it holds every key in DataList.
        /// </summary>
        public Task<IEntityView<IElectronicKey>> GeAllElectronicKeys()
        {
            return Task.Run(() =>
            {
                EntityContainer.CheckDataIsLoaded();
                return ClassFactoryEntities.GenerateEntityView<IElectronicKey>(EntityContainer.DataList);
            });
        }

        public Task<IEntityView<IElectronicKey>> GetElectronicKeysByKeyGroupAsync(int keyGroupId)
        {
            return Task.Run(() =>
                {
                    EntityContainer.CheckDataIsLoaded();
                    IEntityView<IElectronicKey> electronicKeys = ClassFactoryEntities.GenerateEntityView<IElectronicKey>(EntityContainer.DataList);
                    electronicKeys.SetFilter(FilterByIDKeyGroup, keyGroupId);
                    return electronicKeys;
                });

        }


        public Task<IEntityView<IElectronicKey>> GetElectronicKeysByMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            return Task.Run(() =>
            {
                EntityContainer.CheckDataIsLoaded();
                IEntityView<IElectronicKey> electronicKeys = ClassFactoryEntities.GenerateEntityView<IElectronicKey>(EntityContainer.DataList);
                electronicKeys.SetFilter(FilterByIDMechanicalPosition, mechanicalPosition.ID);
                return electronicKeys;
            });
        }

        /// <summary>
        /// CheckDataIsLoaded runs synchronously on the caller's thread before the container's task
        /// is started, so anything it throws reaches the caller directly rather than through the
        /// returned task.
        /// </summary>
        public Task UpdateElectronicKeyAsync(IElectronicKey electronicKey)
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.UpdateElectronicKeyAsync(electronicKey);
        }

        public Task CreateElectronicKeyAsync(IElectronicKey electronicKey)
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.CreateElectronicKeyAsync(electronicKey);
        }

        public Task SetElectronicKeyAsDeletedAsync(IElectronicKey electronicKey)
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.SetElectronicKeyAsDeletedAsync(electronicKey);
        }

        public Task SetElectronicKeyAsNotDeletedAsync(IElectronicKey electronicKey)
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.SetElectronicKeyAsNotDeletedAsync(electronicKey);
        }


        /// <summary>
        /// Counts all of DataList with no key group or position filter, on the thread pool;
        /// GetNumElectronicKeys below does the same on the calling thread.
        /// </summary>
        public Task<int> GetNumElectronicKeysAsync()
        {
            return Task.Run(() =>
            {
                EntityContainer.CheckDataIsLoaded();
                return EntityContainer.DataList.Count();
            });
        }

        public int GetNumElectronicKeys()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.DataList.Count();
        }


        /// <summary>
        /// Filters the keys to the given group, then reports whether any of them has locking flags
        /// set by some object.
        /// </summary>
        public Task<bool> HasElectronicKeysLockedByKeyGroupAsync(IKeyGroup keyGroup)
        {
            return Task.Run(() =>
            {

                EntityContainer.CheckDataIsLoaded();
                IEntityView<IElectronicKey> electronicKeys = ClassFactoryEntities.GenerateEntityView<IElectronicKey>(EntityContainer.DataList);
                electronicKeys.SetFilter(FilterByIDKeyGroup, keyGroup.ID);
                int total = electronicKeys.Count();
                // The view is read by position from 1 through Count inclusive. The loop returns
                // true at the first locked key, and an empty view returns false straight away.
                for (int i = 1; i <= total; i++)
                {
                    if (electronicKeys.Get(i).Lockings.HasFlagsLockedByObject())
                    {
                        return true;
                    }
                }
                return false;
            });
        }


        /// <summary>
        /// Same scan as HasElectronicKeysLockedByKeyGroupAsync, but the keys are filtered by the
        /// position's ID.
        /// </summary>
        public Task<bool> HasElectronicKeysLockedByMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            return Task.Run(() =>
            {
                EntityContainer.CheckDataIsLoaded();
                IEntityView<IElectronicKey> electronicKeys = ClassFactoryEntities.GenerateEntityView<IElectronicKey>(EntityContainer.DataList);
                electronicKeys.SetFilter(FilterByIDMechanicalPosition, mechanicalPosition.ID);
                int total = electronicKeys.Count();
                for (int i = 1; i <= total; i++)
                {
                    if (electronicKeys.Get(i).Lockings.HasFlagsLockedByObject())
                    {
                        return true;
                    }
                }
                return false;
            });
        }


        /// <summary>
        /// Marks each key of the group as deleted one at a time. Every call is waited on inside the
        /// thread-pool task, so the marks happen in view order.
        /// </summary>
        public Task SetElectronicKeysAsDeletedByKeyGroupAsync(IKeyGroup keyGroup)
        {
            return Task.Run(() =>
            {
                EntityContainer.CheckDataIsLoaded();
                IEntityView<IElectronicKey> electronicKeys = ClassFactoryEntities.GenerateEntityView<IElectronicKey>(EntityContainer.DataList);
                electronicKeys.SetFilter(FilterByIDKeyGroup, keyGroup.ID);
                int total = electronicKeys.Count();
                for (int i = 1; i <= total; i++)
                {
                    IElectronicKey electronicKey = electronicKeys.Get(i);
                    // Wait blocks until this key is marked; a failure surfaces as an
                    // AggregateException that ends the loop and faults the outer task, leaving
                    // later keys unmarked.
                    SetElectronicKeyAsDeletedAsync(electronicKey).Wait();
                }
            });
        }

        /// <summary>
        /// Same sequential, blocking deletion as the key group version, but over the keys whose
        /// mechanical position matches.
        /// </summary>
        public Task SetElectronicKeysAsDeletedByMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            return Task.Run(() =>
            {
                EntityContainer.CheckDataIsLoaded();
                IEntityView<IElectronicKey> electronicKeys = ClassFactoryEntities.GenerateEntityView<IElectronicKey>(EntityContainer.DataList);
                electronicKeys.SetFilter(FilterByIDMechanicalPosition, mechanicalPosition.ID);
                int total = electronicKeys.Count();
                for (int i = 1; i <= total; i++)
                {
                    IElectronicKey electronicKey = electronicKeys.Get(i);
                    SetElectronicKeyAsDeletedAsync(electronicKey).Wait();
                }
            });
        }

        /// <summary>
        /// Filter callback for the entity views: the view passes each key as sender and the value
        /// given to SetFilter as filterArgs, which must be a boxed int or the cast throws.
        /// </summary>
        private bool FilterByIDMechanicalPosition(object sender, object filterArgs)
        {
            IElectronicKey electronicKey = (IElectronicKey)sender;
            int idMechanicalPosition = (int)filterArgs;
            // Compares the ID of the key's MechanicalPosition object, so the position reference is
            // read for every key tested.
            return electronicKey.MechanicalPosition.ID == idMechanicalPosition;
        }

        /// <summary>
        /// Same callback shape as FilterByIDMechanicalPosition, matching on the key's
        /// Ref_IDKeyGroup field instead of a referenced object.
        /// </summary>
        private bool FilterByIDKeyGroup(object sender, object filterArgs)
        {
            IElectronicKey electronicKey = (IElectronicKey)sender;
            int idKeyGroup = (int)filterArgs;
            return electronicKey.Ref_IDKeyGroup == idKeyGroup;
        }
    }
}
