/*
 * Describes a request to expand elements: how many, which element, its type, whether it is a
 * double cylinder, the key group ID, a CLIQ Connect flag and the system context. Every value is a
 * plain get/set with no validation, so this class accepts a Quantity of zero or below.
 */
using Interfaces.Services;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsExpandElements
    {
        #region Members

        private int _Quantity;

        private string _Element;

        private bool _DoubleCylinder;

        private int _IdKeyGroup;

        /// <summary>
        /// Typed as object, so any element-type value fits, and a value type is boxed on
        /// assignment.
        /// </summary>
        private object _ElementType;

        private bool _IsCLIQConnect;
        #endregion

        public bool IsCLIQConnect
        {
            get { return _IsCLIQConnect; }
            set { _IsCLIQConnect = value; }
        }

        public object ElementType
        {
            get { return _ElementType; }
            set { _ElementType = value; }
        }

        public int Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                _Quantity = value;
            }
        }

        public string Element
        {
            get
            {
                return _Element;
            }
            set
            {
                _Element = value;
            }
        }

        public bool DoubleCylinder
        {
            get
            {
                return _DoubleCylinder;
            }
            set
            {
                _DoubleCylinder = value;
            }
        }

        public int IdKeyGroup
        {
            get
            {
                return _IdKeyGroup;
            }
            set
            {
                _IdKeyGroup = value;
            }
        }

        public ISystemContext SystemContext { get; set; }
    }
}
