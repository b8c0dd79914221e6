using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Installation;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of users: the bounds asked for, the total there is, and the items read.
    /// </summary>
    public class UsersRangeInformation : IUsersRangeInformation
    {
        public UsersRangeInformation(int rangeFrom, int rangeTo, int totalUsers)
        {
            RangeFrom = rangeFrom;
            RangeTo = rangeTo;
            TotalUsers = totalUsers;
        }

        public int TotalUsers { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IUser> Users { get; } = new List<IUser>();
    }
}
