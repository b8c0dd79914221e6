/*
 * A user right node that adds a right type, mode, name, description and child items to the tree
 * view state it inherits. It has calls to test and to grant the right, and an AddUserRight that
 * returns the item.
 */
using System.ComponentModel;

namespace Interfaces.Services.Users
{
    public interface IUserRightItem : IUserRightTreeViewItem
    {
        Types.Services.Users.UserRights.UserRightItemType ItemType { get; set; }

        Types.Services.Users.UserRights.UserRightItemMode Mode { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        IUserRightChildItems Items { get; }

        bool Allowed();

        void Allow();

        IUserRightItem AddUserRight(IUserRightItem newItem);
    }
}
