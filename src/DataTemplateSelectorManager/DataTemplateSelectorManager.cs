/*
 * Forwards data template selector registrations to a registerer that it obtains from the class
 * factory the first time one is needed. The factory comes in through the constructor. The
 * registerer is cached in a field, so every later call reuses the same instance. Both public
 * methods route through the lazy property.
 */
namespace DataTemplateSelectorManager
{
    using global::System;
    using global::Interfaces.ClassFactory;
    using global::Interfaces.Managers;

    public class DataTemplateSelectorManager : IDataTemplateSelectorManager
    {
        /// <summary>
        /// Set in the constructor and first dereferenced only when the registerer is needed, so a
        /// null factory fails there rather than at construction.
        /// </summary>
        private IClassFactory _ClassFactory;
        private IDataTemplateSelectorRegister _DataTemplateSelectorRegister;

        #region Constructors
        public DataTemplateSelectorManager(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        #endregion Constructors

        #region Properties
        private IClassFactory ClassFactory { get { return _ClassFactory; } }

        private IDataTemplateSelectorRegister DataTemplateSelectorRegisterer
        {
            get
            {
                if (_DataTemplateSelectorRegister == null)
                {
                    _DataTemplateSelectorRegister = ClassFactory.General.Registerers.GenerateDataTemplateSelecterRegisterer();
                }
                return _DataTemplateSelectorRegister;
            }
        }

        #endregion Properties

        #region IDataTemplateSelectorManager Members

        public void RegisterDataTemplateSelector<TDataTemplateSelector>()
        {
            DataTemplateSelectorRegisterer.RegisterDataTemplateSelector<TDataTemplateSelector>();
        }

        /// <summary>
        /// Non-generic form for selector types known only at run time; it passes the type straight
        /// to the registerer's Type overload.
        /// </summary>
        public void RegisterDataTemplateSelector(Type t)
        {
            DataTemplateSelectorRegisterer.RegisterDataTemplateSelector(t);
        }

        #endregion IDataTemplateSelectorManager Members
    }
}
