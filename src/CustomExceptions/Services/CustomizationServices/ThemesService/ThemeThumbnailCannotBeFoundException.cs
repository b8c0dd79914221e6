/*
 * Customization exception that records a theme name, exposes it read-only, and appends it to the
 * ExceptionData text in ToString.
 */
using CustomExceptions.Services.CustomizationServices.Base;
using System;

namespace CustomExceptions.Services.CustomizationServices.ThemesService
{
    public class ThemeThumbnailCannotBeFoundException : CustomizationServicesBaseException
    {
        #region Variables
        private string _ThemeName;
        #endregion

        public ThemeThumbnailCannotBeFoundException(string themeName,Exception innerException = null) : base(innerException)
        {
            // Stored without validation. The inner exception, if passed, has already gone to the
            // base.
            this._ThemeName = themeName;
        }

        #region Properties

        public string ThemeName
        {
            get
            {
                return _ThemeName;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Always added. A null name prints as "ThemeName = ".
            builder.AddCustomData("ThemeName = " + ThemeName);

            return builder.ToString();
        }
    }
}
