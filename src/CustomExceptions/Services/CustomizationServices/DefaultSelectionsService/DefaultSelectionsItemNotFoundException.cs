/*
 * Customization exception that records an item name and its DefaultSelectionsCategory. Both are
 * set once by the constructor, exposed read-only, and appended to the ExceptionData text as two
 * lines, name first.
 */
using System;
using CustomExceptions.Services.CustomizationServices.Base;
using Types.Services.Customization.DefaultSelections;

namespace CustomExceptions.Services.CustomizationServices.DefaultSelectionsService
{
    public class DefaultSelectionsItemNotFoundException : CustomizationServicesBaseException
    {
        #region Variables
        private string _Name;
        private DefaultSelectionsCategory _Category;
        #endregion

        /// <summary>
        /// Neither value has a default. Only the inner exception is optional.
        /// </summary>
        public DefaultSelectionsItemNotFoundException(string name, DefaultSelectionsCategory category,Exception innerException = null) : base(innerException)
        {
            this._Name = name;
            this._Category = category;
        }

        #region Properties

        public string Name
        {
            get
            {
                return _Name;
            }
        }

        public DefaultSelectionsCategory Category
        {
            get
            {
                return _Category;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // A null name concatenates as empty text, giving "Name = " rather than failing.
            builder.AddCustomData("Name = " + Name);
            builder.AddCustomData("Category = " + Category.ToString());

            return builder.ToString();
        }
    }
}
