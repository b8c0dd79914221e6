/*
 * Base for the parameter objects, holding an ID and a Category string that both start empty. Its
 * constructors take the ID from the object's ToString, from one string, or take a category and an
 * ID. GetCategory and GetID split a signature at its first period and read no instance state.
 */
#region Using

using Interfaces.Managers;


#endregion

namespace ParametersManager.Parameters.Base
{

    public class BaseParameter : IBaseParameter
    {
        #region Properties

        private string _ID = "";
        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (value != _ID)
                {
                    _ID = value;
                }
            }
        }
        
        private string _Category = "";
        public string Category
        {
            get
            {
                return _Category;
            }
            set
            {
                if (value != _Category)
                {
                    _Category = value;
                }
            }
        }
        #endregion

        #region Constructors
        public BaseParameter()
		{
		    // ToString yields the runtime type's full name unless a subclass overrides it, so a
		    // parameterless subclass gets an ID naming its own type while Category stays empty.
		    _ID = this.ToString();
		}

        public BaseParameter(string ID)
        {
            _ID = ID;
        }
        /// <summary>
        /// Category comes first and ID second in this signature.
        /// </summary>
        public BaseParameter(string Category, string ID)
		{
            _ID = ID;
            _Category = Category;
		}
        #endregion

        #region Public Methods


        public string GetCategory(string Signature)
        {
            // Splits at the first period only: for "a.b.c" this returns "a" and GetID returns
            // "b.c"; with no period both return "", and a null signature throws.
            int LocationOfPeriod = Signature.IndexOf(".");

            if (LocationOfPeriod == -1)
            {
                return "";
            }
            else
            {
                return Signature.Substring(0, LocationOfPeriod);
            }
        }

        public string GetID(string Signature)
        {
            int LocationOfPeriod = Signature.IndexOf(".");

            if (LocationOfPeriod == -1)
            {
                return "";
            }
            else
            {
                // For "Doors.Open" the period is at index 5, so the length is 10 - 6 = 4 and the
                // result is "Open"; a trailing period gives "".
                int LengthOfID = Signature.Length - (LocationOfPeriod + 1);
                return Signature.Substring(LocationOfPeriod + 1, LengthOfID);
            }
        }

        #endregion

    }
}
