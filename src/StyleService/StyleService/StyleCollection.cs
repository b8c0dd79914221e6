using System;
using System.Collections.Generic;
using Types.Services.Customization.Styles;

namespace StyleService.StyleService
{
    /// <summary>
    /// Maps each StyleType to one resource object. Values are stored as object and cast back to the
    /// caller's type on lookup, so the map itself does no type checking.
    /// </summary>
    public class StyleCollection : Interfaces.Services.UI.IStyleCollection
    {
        private Dictionary<StyleType, object> _StyleCollection;

        public StyleCollection()
        {
            _StyleCollection = new Dictionary<StyleType, object>();
        }


        /// <summary>
        /// Registers a new Style with the StyleService
        /// </summary>
        /// <typeparam name="T">type of style</typeparam>
        /// <param name="styleType">Type of individual style</param>
        /// <param name="style">actual Style object</param>
        public void RegisterStyle<T>(StyleType styleType, T style)
        {
            try
            {
                // Dictionary.Add throws ArgumentException on a duplicate key, so a StyleType can
                // never be silently overwritten. The exception is rethrown with the original as
                // its inner exception.
                _StyleCollection.Add(styleType, style);
            }
            catch (ArgumentException e)
            {
                throw new CustomExceptions.Services.UI.StyleAlreadyRegisteredException(styleType, e);
            }
        }


        /// <summary>
        /// Unregisters a Style
        /// </summary>
        /// <param name="styleType">StyleType to find the matching Style to unregister</param>
        public void UnregisterStyle(StyleType styleType)
        {
            try
            {
                // Dictionary.Remove returns false for a key that is not present rather than
                // throwing, so removing an unregistered type leaves the map unchanged.
                _StyleCollection.Remove(styleType);
            }
            catch (Exception e)
            {
                throw new CustomExceptions.Services.UI.StyleNotFoundException(styleType, e);
            }
        }


        /// <summary>
        /// Provides the Style based on the StyleType
        /// </summary>
        /// <typeparam name="T">type of style</typeparam>
        /// <param name="styleType">StyleType to find proper Style</param>
        /// <returns>Style to use</returns>
        public T GetStyle<T>(StyleType styleType)
        {
            object style;

            // TryGetValue avoids a KeyNotFoundException, so a missing type is reported as
            // StyleNotFoundException.
            if (_StyleCollection.TryGetValue(styleType, out style))
            {
                // The cast is unchecked against T beforehand. A mismatched T raises
                // InvalidCastException here, not StyleNotFoundException.
                return (T)style;
            }
            else
            {
                throw new CustomExceptions.Services.UI.StyleNotFoundException(styleType, null);
            }
        }
    }
}
