/*
 * One range of users: total count, RangeFrom and RangeTo bounds and a get-only list of IUser
 * entries.
 */
using System.Collections.Generic;

using Interfaces.Entities.Installation;

namespace Interfaces.Entities.EntityRanges
{
    public interface IUsersRangeInformation
    {
        int TotalUsers { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<IUser> Users { get; }
    }
}
