/*
 * Root collection of user rights for one user in one installation, carrying a record version and
 * user type. Items can be added at the top level or under a given parent. They can be read as an
 * observable collection or a List, fetched by right type, or tested with HasRight.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Types.Entities.Users;
using Types.Services.Users.UserRights;

namespace Interfaces.Services.Users
{
    public interface IUserRightItems
    {
        int IDInstallation { get; set; }

        int IDUser { get; set; }

        int RecordVersion { get; set; }

        UserType UserType { get; set; }

        /// <summary>
        /// The newIitem parameter name is used as it stands in both overloads.
        /// </summary>
        IUserRightItem AddUserRight(IUserRightItem newIitem);

        IUserRightItem AddUserRight(IUserRightItem parentItem, IUserRightItem newIitem);

        ObservableCollection<IUserRightItem> Items { get; }

        List<IUserRightItem> GetList();

        IUserRightItem Get(UserRightItemType itemType);

        bool HasRight(UserRightItemType itemType);
    }
}
