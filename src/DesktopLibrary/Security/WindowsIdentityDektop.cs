/*
 * Exposes the Windows account the process runs as, captured once at construction. It gives the
 * account's user name without the domain prefix and tells whether it is in the built-in
 * Administrators role.
 */
using Interfaces.Security;
using System.Linq;
using System.Security.Principal;

namespace DesktopLibrary.Security
{
    public class WindowsIdentityDektop : IWindowsIdentity
    {
        #region Fields

        private WindowsIdentity _WindowsIdentity;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// GetCurrent is read only here, so later changes to the thread's identity, such as
        /// impersonation, are not seen by this instance.
        /// </summary>
        public WindowsIdentityDektop()
        {
            _WindowsIdentity = WindowsIdentity.GetCurrent();
        }

        #endregion Constructors

        #region Private Properties

        private WindowsIdentity WindowsIdentity
        {
            get { return _WindowsIdentity; }
        }

        #endregion Private Properties

        #region IWindowsIdentity

        /// <summary>
        /// A name with no backslash comes back whole, because Split then yields a single element
        /// and Last returns it.
        /// </summary>
        public string Name
        {
            get
            {
                // WindowsIdentity returns the username like this <domain>\<username>
                // It is easiert to use 'Last' vs. Effecient
                return WindowsIdentity.Name.Split('\\').Last();
            }
        }

        public bool IsAdministrator
        {
            get
            {
                WindowsPrincipal lPrincipal = new WindowsPrincipal(WindowsIdentity);
                return lPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
            }
        }

        #endregion IWindowsIdentity
    }
}
