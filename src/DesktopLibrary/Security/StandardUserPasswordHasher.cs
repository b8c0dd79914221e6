/*
 * Password hasher that keeps a class factory from construction. Through the ServiceManager
 * property it also reaches a service manager, resolved from that factory on first read and cached.
 */
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Security;
using OnlineSOs.Misc;
using System;

namespace DesktopLibrary.Security
{
    public class StandardUserPasswordHasher : IUserPasswordHasher
    {
        #region Fields

        private IClassFactory _ClassFactory;
        private IServiceManager _ServiceManager;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Only stores the factory; nothing is resolved until ServiceManager is first read.
        /// </summary>
        public StandardUserPasswordHasher(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        #endregion Constructors

        #region Private Properties

        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }

        /// <summary>
        /// The factory's ServiceManager method runs once per instance, unless it returns null, in
        /// which case it is called again on the next read.
        /// </summary>
        private IServiceManager ServiceManager
        {
            get
            {
                if (_ServiceManager == null)
                {
                    _ServiceManager = ClassFactory.Managers.ServiceManager();
                }
                return _ServiceManager;
            }
        }

        #endregion Private Properties

        #region IUserPasswordHasher

        public string HashUserPassword(ProtectedString protectedPassword, string salt)
        {
            throw new Exception();
        }

        #endregion IUserPasswordHasher
    }
}
