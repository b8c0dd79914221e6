/*
 * Carries an IInstallation and a UIBehaviour, plus an IClassFactory when one is supplied. One
 * constructor takes an existing installation; the other takes a factory and obtains a new
 * installation from it through GenerateEntity.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Installation;
using Interfaces.ClassFactory;
using Types.General;
#endregion

namespace ParametersManager.Parameters.Admintool
{
    public class ShowInstallationCardParameter : BaseParameter
    {

        #region Properties
        public IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }

        public IInstallation Installation
        {
            get
            {
                return _Installation;
            }
        }

        public UIBehaviour Behaviour
        {
            get
            {
                return _Behaviour;
            }
        }

        private IInstallation _Installation;
        private UIBehaviour _Behaviour;
        private IClassFactory _ClassFactory;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves _ClassFactory unset, so ClassFactory returns null for objects built this way.
        /// </summary>
        public ShowInstallationCardParameter(IInstallation installation, UIBehaviour behaviour)
        {
            _Installation = installation;
            _Behaviour = behaviour;
        }
        public ShowInstallationCardParameter(IClassFactory classFactory, UIBehaviour behaviour)
        {
            // The factory has to be stored first, because the next line reads it back through the
            // ClassFactory property; swapping the two lines would dereference null.
            _ClassFactory = classFactory;
            _Installation = ClassFactory.Entities.GenerateEntity<IInstallation>();
            _Behaviour = behaviour;
        }
        #endregion

        #region Private Helper Functions
        #endregion

    }

}
