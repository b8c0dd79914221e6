using System.Collections.Generic;
using OnlineSOs.Enumerations.UserRights;
using OnlineSOs.Enumerations.Users;

namespace OnlineSOs.Sessions
{
    /// <summary>
    /// The rights a session's user holds, in the order they were read. Every right is a boolean
    /// right: holding it means it is granted.
    /// </summary>
    public class SessionUserRightsSO
    {
        private readonly List<UserRightSOItemType> _types = new List<UserRightSOItemType>();

        public UserSOType UserType { get; set; }

        public void AddBoolean(UserRightSOItemType type)
        {
            _types.Add(type);
        }

        public List<UserRightSOItemType> GetUserRightTypes()
        {
            return new List<UserRightSOItemType>(_types);
        }

        /// <summary>
        /// One value a right, in the same order as <see cref="GetUserRightTypes"/>.
        /// </summary>
        public List<string> GetUserRightValues()
        {
            return _types.ConvertAll(_ => bool.TrueString);
        }
    }
}
