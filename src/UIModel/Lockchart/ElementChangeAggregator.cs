/*
 * Listens to lockchart-related messages and turns them into two kinds of events. Updates and
 * programming of keys, key groups and cylinders are forwarded at once as ElementChanged, carrying
 * a header DTO built from the entity. Creations and deletions only adjust per-kind counters. The
 * net counts are published as one ElementCountChanged when the lockchart frame is shown, and then
 * reset. Subscribe must be called before anything is reported, and a system-closed message drops
 * all subscriptions.
 */
namespace UIModel.Lockchart
{
    using MessagesManager.Messages.Cylinder;
    using MessagesManager.Messages.CylinderList;
    using MessagesManager.Messages.ElectronicKey;
    using MessagesManager.Messages.FrameManager;
    using MessagesManager.Messages.KeyList;
    using MessagesManager.Messages.Programming;
    using OnlineSOs.Entities.Lockchart;
    using System;
    using System.Linq;

    public class ElementChangeAggregator : ILockchartElementUpdatesSource
    {
        /// <summary>
        /// These constants index into _counters, which has one slot per element kind.
        /// </summary>
        private const int Key = 0;
        private const int KeyGroup = 1;
        private const int Cylinder = 2;
        private const int CylinderGroup = 3;

        private int[] _counters = new int[4];
        /// <summary>
        /// This flag is set by any count change and cleared only by Clear. A key created and then
        /// deleted nets the counter to zero but still raises an event with zeros.
        /// </summary>
        private bool _changed;

        public void Subscribe(Interfaces.Managers.IMessageManager messageManager)
        {
            var subscriptions = new SubscriptionCache(messageManager);

            subscriptions.Subscribe<FrameChangedMessage>(OnFrameChanged);
            // Closing the system removes every subscription made through this cache, this one
            // included, so Subscribe must be called again to resume.
            subscriptions.Subscribe<MessagesManager.Messages.SystemLoader.SystemClosedMessage>(m => subscriptions.UnsubscribeAll());

            subscriptions.Subscribe<ElectronicKeyCreatedMessage>(m => Changed(Key, 1));
            // Range messages add their whole count at once; a range of five keys adds 5 to the key
            // counter.
            subscriptions.Subscribe<Messages.KeyList.ElectronicKeyRangeCreatedMessage>(m => Changed(Key, m.Ids.Count()));
            subscriptions.Subscribe<ElectronicKeyDeletedMessage>(m => Changed(Key, -1));
            subscriptions.Subscribe<ElectronicKeyUpdatedMessage>(m => ElementChanged?.Invoke(this, Dto(m.ElectronicKey)));
            subscriptions.Subscribe<ElectronicKeyProgrammedMessage>(m => ElementChanged?.Invoke(this, Dto(m.ElectronicKey)));

            subscriptions.Subscribe<Messages.KeyList.KeyGroupCreatedMessage>(m => Changed(KeyGroup, 1));
            subscriptions.Subscribe<KeyGroupRangeCreatedMessage>(m => Changed(KeyGroup, m.numKeyGroups));
            subscriptions.Subscribe<KeyGroupDeletedMessage>(m => Changed(KeyGroup, -1));
            subscriptions.Subscribe<KeyGroupUpdatedMessage>(m => ElementChanged?.Invoke(this, Dto(m.KeyGroup)));

            subscriptions.Subscribe<CylinderCreatedMessage>(m => Changed(Cylinder, 1));
            subscriptions.Subscribe<CylinderRangeCreatedMessage>(m => Changed(Cylinder, m.Ids.Count));
            subscriptions.Subscribe<CylinderDeletedMessage>(m => Changed(Cylinder, -1));
            subscriptions.Subscribe<CylinderUpdatedMessage>(m => ElementChanged?.Invoke(this, Dto(m.Cylinder)));
            subscriptions.Subscribe<CylinderProgrammedMessage>(m => ElementChanged?.Invoke(this, Dto(m.Cylinder)));
        }

        private void OnFrameChanged(FrameChangedMessage message)
        {
            // Counts are held back until the lockchart frame is shown; switching to other frames
            // leaves them accumulating.
            if (message.FrameType == Types.Views.FrameType.Lockchart && _changed)
            {
                // The args are built before Clear replaces the array, so they keep the values.
                // Clear runs before the invoke, so a handler that causes further changes starts
                // from fresh counters. For example, three keys created and one deleted give
                // KeyCountChange 2.
                var change = new ElementCountChangedEventArgs(_counters[Key], _counters[KeyGroup], _counters[Cylinder], _counters[CylinderGroup]);

                Clear();
                ElementCountChanged?.Invoke(this, change);
            }
        }

        private void Clear()
        {
            _counters = new int[4];
            _changed = false;
        }

        private void Changed(int index, int count)
        {
            _counters[index] += count;
            _changed = true;
        }

        public event EventHandler<LockchartHeaderItemDto> ElementChanged;
        public event EventHandler<ElementCountChangedEventArgs> ElementCountChanged;

        private static LockchartHeaderItemDto Dto(Interfaces.Entities.Systems.IElectronicKey key)
            => OnlineSOs.Entities.Lockchart.LockchartHeaderItemDto.ForKey(key.ID, key.Name, new KeyElementStateDto(key.CLIQProgrammingInformation.Programmed, key.ForCLIQConnect), key.Marking);

        private static LockchartHeaderItemDto Dto(Interfaces.Entities.Systems.IKeyGroup group)
            => OnlineSOs.Entities.Lockchart.GroupLockchartHeaderItemDto.ForKeyGroup(group.ID, group.Name, group.NumberOfElectronicKeys);

        private static LockchartHeaderItemDto Dto(Interfaces.Entities.Systems.Cylinders.ICylinder cylinder)
        {
            var id = cylinder.ID;
            var name = cylinder.Name;
            var asideProgrammed = cylinder.ASide.IsProgrammed;
            // The B side is reported as null when the cylinder has no B side; otherwise its
            // programmed flag is used.
            var bsideProgrammed = cylinder.BSide.SideType == Types.Entities.Systems.CylinderSideType.None ? null : (bool?)cylinder.BSide.IsProgrammed;
            var element = CylinderElementStateDto.Create(asideProgrammed, bsideProgrammed, cylinder.ASide.SideType, cylinder.BSide.SideType,
                                                         cylinder.Lockings.Exported);
            var marking = cylinder.Marking;

            return OnlineSOs.Entities.Lockchart.LockchartHeaderItemDto.ForCylinder(id, name, element, marking);
        }
    }
}
