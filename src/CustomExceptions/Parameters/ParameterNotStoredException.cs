/*
 * Parameter exception that records a category and an ID, both strings, and always prints both.
 */
using CustomExceptions.Parameters.Base;
using System;

namespace CustomExceptions.Parameters
{
    public class ParameterNotStoredException : ParametersBaseException
    {
        #region Variables
        private string _ID;
        private string _Category;
        #endregion

        /// <summary>
        /// Category comes before ID here, the reverse of the order in which ToString prints them.
        /// </summary>
        public ParameterNotStoredException(string Category, string ID, Exception innerException = null) : base(innerException)
        {
            this._ID = ID;
            this._Category = Category;
        }

        #region Properties

        public string ID
        {
            get
            {
                return _ID;
            }
        }      

        public string Category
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

            // Both lines are added unconditionally. A null ID or Category concatenates as empty
            // text, giving "ID = " rather than an error.
            builder.AddCustomData("ID = " + ID);
            builder.AddCustomData("Category = " + Category);

            return builder.ToString();
        }
    }
}
