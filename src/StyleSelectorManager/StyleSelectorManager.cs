/*
 * Registers style-selector types by handing them to a registerer that the class factory, passed in
 * at construction, creates on first use and then reuses for later calls.
 */
using Interfaces.ClassFactory;
using Interfaces.Managers;

namespace StyleSelectorManager
{
    public class StyleSelectorManager : IStyleSelectorManager
    {
        #region Properties

        private IClassFactory _ClassFactory;

        public IClassFactory ClassFactory => _ClassFactory;

        private IStyleSelectorRegister _StyleSelectorRegister;

        public IStyleSelectorRegister StyleSelectorRegisterer
        {
            get
            {
                // A null result from the factory leaves the field empty, so the next access asks
                // the factory again.
                if (_StyleSelectorRegister == null)
                {
                    _StyleSelectorRegister = ClassFactory.General.Registerers.GenerateStyleSelectorRegisterer();
                }
                return _StyleSelectorRegister;
            }
        }

        #endregion

        #region Constructors

        public StyleSelectorManager(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        #endregion

        public void RegisterStyleSelector(System.Type t)
        {
            StyleSelectorRegisterer.RegisterStyleSelector(t);
        }
    }
}
