/*
 * Key-group validation exception that can carry a field ID. The ID starts at -255, which ToString
 * reads as unset, so only an ID passed to the second constructor or the setter reaches the
 * ExceptionData text.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.KeyGroups
{
    public class OnlineValidationKeyGroupsIDFieldException : OnlineValidationException
    {
        #region Properties
        #region Variables
        /// <summary>
        /// -255 is the unset marker, so an ID that really is -255 is never printed.
        /// </summary>
        private int _IDField = -255;
        #endregion
        public int IDField
        {
            get
            {
                return _IDField;
            }
            set
            {
                this._IDField = value;
            }
        }  
        #endregion
        public OnlineValidationKeyGroupsIDFieldException(Exception innerException = null) : base(innerException)
        {
        }

        public OnlineValidationKeyGroupsIDFieldException(int idField, Exception innerException = null) : base(innerException)
        {
            _IDField = idField;
        }


        #region Methods

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Example: created with 12, the text gains "IDField = 12". Created without an ID, no
            // custom line is added.
            if (IDField != -255)
            {
                builder.AddCustomData("IDField = " + IDField.ToString());
            }

            return builder.ToString();
        }

        #endregion
    }
}
