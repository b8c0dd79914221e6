/*
 * Keeps one template object per DataTemplateType in a dictionary: registering adds an entry,
 * unregistering removes it, and lookup returns the entry cast to the caller's requested type.
 * Templates are stored as object, so the type used at lookup must match what was registered.
 */
using Types.Services.Customization.DataTemplates;
using Interfaces.Services.UI;
using System;
using System.Collections.Generic;
using CustomExceptions.Services.UI;

namespace DataTemplateService.DataTemplateService
{
    public class DataTemplateCollection : IDataTemplateCollection
    {
        //=================================================================
        #region Properties
        private Dictionary<DataTemplateType, object> _TemplateCollection;
        #endregion
        //=================================================================
        #region Constructor
        public DataTemplateCollection()
        {
            // Starts empty, so entries exist only after RegisterDataTemplate calls.
            _TemplateCollection = new Dictionary<DataTemplateType, object>();
        }
        #endregion
        //=================================================================
        #region Methods
        public void RegisterDataTemplate<T>(DataTemplateType dataTemplateType, T dataTemplate)
        {
            try
            {
                // Dictionary.Add throws ArgumentException when the key already exists. That error
                // is rethrown below as DataTemplateAlreadyRegisteredException with the original as
                // the inner exception, so a second registration never replaces the first.
                _TemplateCollection.Add(dataTemplateType, dataTemplate);
            }
            catch (ArgumentException ex)
            {
                throw new DataTemplateAlreadyRegisteredException(dataTemplateType, ex);
            }
        }
        public void UnregisterDataTemplate(DataTemplateType dataTemplateType)
        {
            try
            {
                _TemplateCollection.Remove(dataTemplateType);
            }
            catch (Exception ex)
            {
                throw new DataTemplateNotFoundException(dataTemplateType, ex);
            }
        }
        public T GetDataTemplate<T>(DataTemplateType dataTemplateType)
        {
            object templateObj;
            if (_TemplateCollection.TryGetValue(dataTemplateType, out templateObj))
            {
                // The cast throws InvalidCastException when T does not match the stored object's
                // runtime type.
                return (T)templateObj;
            }
            else
            {
                // A missing key raises the not-found exception with no inner exception, because no
                // underlying error was thrown.
                throw new DataTemplateNotFoundException(dataTemplateType, null);
            }
        }
        #endregion
    }
}
