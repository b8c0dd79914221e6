/*
 * General exception naming a parent entity and a child element by type name and integer ID;
 * ToString always appends all four values to the ExceptionData report.
 */
using CustomExceptions.Entities.General.Base;
using System;

namespace CustomExceptions.Entities.General
{
    public class AccessToElementWithoutSystemContextNotAllowedException : GeneralBaseException
    {
        private String _ParentType;
        private Int32 _ParentID;
        private String _ElementType;
        private Int32 _ElementID;

        /// <summary>
        /// The only constructor takes all four values, so there is no unset state for ToString to
        /// skip.
        /// </summary>
        public AccessToElementWithoutSystemContextNotAllowedException(String parentType, Int32 parentID, String elementType, Int32 elementID, Exception innerException = null) : base(innerException)
        {
            _ParentType = parentType;
            _ParentID = parentID;
            _ElementType = elementType;
            _ElementID = elementID;
        }

        public String ParentType { get { return _ParentType; } }
        public Int32 ParentID { get { return _ParentID; } }
        public String ElementType { get { return _ElementType; } }
        public Int32 ElementID { get { return _ElementID; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // No guards here: a null type name concatenates as empty, giving "ParentType = ", and
            // an ID of 0 is printed as is.
            sData.AddCustomData("ParentType = " + this.ParentType);
            sData.AddCustomData("ParentID = " + this.ParentID.ToString());
            sData.AddCustomData("ElementType = " + this.ElementType);
            sData.AddCustomData("ElementID = " + this.ElementID.ToString());

            return sData.ToString();
        }
    }
}
