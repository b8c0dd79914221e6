/*
 * Carries the user to delete through one unchecked get/set property.
 */
using Interfaces.Entities.Installation;

namespace Commands.CmdParameters.UserList
{
    public class CmdParamsDeleteUser
    {
        #region Properties

        #region Members

        private IUser _User;

		#endregion

		

		public IUser User
        {
            get { return _User; }
            set { _User = value; }
        }
        #endregion
    }
}
