using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CustomExceptions.Entities.Users.UserRights;
using Interfaces.ClassFactory;
using Interfaces.Services.Users;
using Types.Entities.Users;
using Types.Services.Users.UserRights;

namespace Heimdal.SecurityServices.UsersServices.UserRights
{
    /// <summary>
    /// A user's rights: the tree's top items, looked up by right type anywhere in the tree.
    /// </summary>
    public class UserRightItems : IUserRightItems
    {
        private readonly IClassFactory _classFactory;

        public UserRightItems(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        public int IDInstallation { get; set; }
        public int IDUser { get; set; }
        public int RecordVersion { get; set; }
        public UserType UserType { get; set; }
        public ObservableCollection<IUserRightItem> Items { get; } = new ObservableCollection<IUserRightItem>();

        public IUserRightItem AddUserRight(IUserRightItem newIitem)
        {
            Items.Add(newIitem);
            return newIitem;
        }

        public IUserRightItem AddUserRight(IUserRightItem parentItem, IUserRightItem newIitem) =>
            parentItem.AddUserRight(newIitem);

        /// <summary>
        /// Every item of the tree, each before the items under it.
        /// </summary>
        public List<IUserRightItem> GetList()
        {
            var list = new List<IUserRightItem>();
            var pending = new Stack<IUserRightItem>(Items.Reverse());
            while (pending.Count > 0)
            {
                IUserRightItem item = pending.Pop();
                list.Add(item);
                foreach (IUserRightItem child in item.Children.Cast<IUserRightItem>().Reverse())
                {
                    pending.Push(child);
                }
            }
            return list;
        }

        public IUserRightItem Get(UserRightItemType itemType) =>
            GetList().FirstOrDefault(item => item.ItemType == itemType) ?? throw new UserRightsItemTypeNotFoundException(this, itemType);

        public bool HasRight(UserRightItemType itemType) =>
            GetList().Any(item => item.ItemType == itemType && item.Allowed());
    }
}
