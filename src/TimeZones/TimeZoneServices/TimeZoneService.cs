using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Services;
using Interfaces.Services.Users;
using OnlineSOUtils.Utils;
using TimeZones;
using Types.Entities.Misc;

namespace TimeZoneServices.TimeZoneService
{
    /// <summary>
    /// The time zones a system may take, in the form the formatter gives them: as a list, as a tree
    /// by area ("America/Argentina/Salta" lies under "America" and "America/Argentina"), and as a
    /// check of a given name.
    /// </summary>
    public class TimeZoneService : ITimeZoneService
    {
        private readonly IClassFactory _classFactory;
        private readonly IIanaTimeZoneFormatter _formatter;
        private readonly TimeZoneManager _timeZoneManager;

        public TimeZoneService(IClassFactory classFactory, IIanaTimeZoneFormatter formatter)
        {
            _classFactory = classFactory;
            _formatter = formatter;
            _timeZoneManager = new TimeZoneManager(formatter);
        }

        public IIANATimeZoneItems TimeZoneItems { get; set; }

        public bool CheckTimeZone(string timeZone) => _timeZoneManager.CheckTimeZone(timeZone);

        public ObservableCollection<string> GetTimeZones() =>
            new ObservableCollection<string>(TimeZonesExtension.TimeZones.Select(_formatter.Format));

        public void BuildTimeZones()
        {
            var items = new IANATimeZoneItems();
            foreach (var timeZone in GetTimeZones())
            {
                var parts = timeZone.Split('/');
                IIANATimeZoneItem parent = null;
                for (var i = 0; i < parts.Length; i++)
                {
                    var name = string.Join("/", parts.Take(i + 1));
                    var siblings = parent == null ? items.Items : parent.Children.Cast<IIANATimeZoneItem>();
                    var item = siblings.FirstOrDefault(x => x.Name == name);
                    if (item == null)
                    {
                        item = new IANATimeZoneItem
                        {
                            Name = name,
                            TimeZoneItemType = i == parts.Length - 1 ? TimeZoneItemType.Item : i == 0 ? TimeZoneItemType.Root : TimeZoneItemType.Group
                        };
                        items.AddAnaTimeZoneItem(parent, item);
                    }
                    parent = item;
                }
            }
            TimeZoneItems = items;
        }

        public string GetTopParent(IIANATimeZoneItem selectedItem)
        {
            var item = selectedItem;
            while (item.Parent != null)
            {
                item = item.Parent;
            }
            return item.Name;
        }
    }

    /// <summary>
    /// The top items of the time-zone tree.
    /// </summary>
    public class IANATimeZoneItems : IIANATimeZoneItems
    {
        public ObservableCollection<IIANATimeZoneItem> Items { get; } = new ObservableCollection<IIANATimeZoneItem>();

        public IIANATimeZoneItem AddAnaTimeZoneItem(IIANATimeZoneItem newItem)
        {
            newItem.Parent = null;
            Items.Add(newItem);
            return newItem;
        }

        public IIANATimeZoneItem AddAnaTimeZoneItem(IIANATimeZoneItem parentItem, IIANATimeZoneItem newItem) =>
            parentItem == null ? AddAnaTimeZoneItem(newItem) : parentItem.AddAnaTimeZoneItem(newItem);
    }

    /// <summary>
    /// A node of the time-zone tree; its name is the whole path, its tree view name the last part.
    /// </summary>
    public class IANATimeZoneItem : IIANATimeZoneItem, IIANATimeZoneChildItems
    {
        private bool _isExpanded;
        private bool _isSelected;

        public string Name { get; set; }
        public TimeZoneItemType TimeZoneItemType { get; set; }
        public IIANATimeZoneChildItems Items => this;
        public IIANATimeZoneItem Parent { get; set; }
        public string TreeViewItemName => Name.Substring(Name.LastIndexOf('/') + 1);
        public ObservableCollection<IIANATimeZoneTreeViewItem> Children { get; } = new ObservableCollection<IIANATimeZoneTreeViewItem>();

        public bool IsExpanded
        {
            get => _isExpanded;
            set { _isExpanded = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsExpanded))); }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected))); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IIANATimeZoneItem AddAnaTimeZoneItem(IIANATimeZoneItem newItem)
        {
            newItem.Parent = this;
            Children.Add(newItem);
            return newItem;
        }
    }
}
