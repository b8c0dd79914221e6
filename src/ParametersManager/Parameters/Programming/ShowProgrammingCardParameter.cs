/*
 * Configures a programming card through four constructors. Each constructor sets a different group
 * of fields and leaves the rest at their defaults. The element-based constructors set ID, name and
 * item. The flag-based constructors describe a replacement or paper keys process. Fields not set
 * keep the defaults: 0, null or false.
 */
namespace ParametersManager.Parameters.Programming
{
    using Base;

    public class ShowProgrammingCardParameter: BaseParameter
    {
        private int _ElementID;
        private string _Name;
        private object _Item;
        private bool _IsDoubleCylinder;
        private bool _IsReplacementProcess;
        private bool _IsPaperKeysProcess;
        private bool _IsCLIQConnect;

        /// <summary>
        /// The only constructor that sets MultiSideProgramming and IsDoubleCylinder; both default
        /// to false when omitted.
        /// </summary>
        public ShowProgrammingCardParameter(
            int elementID, 
            string name, 
            object item = null, 
            bool isDoubleCylinder = false, 
            bool multiSideProgramming = false)
        {
            _ElementID = elementID;
            _Name = name;
            _Item = item;
            _IsDoubleCylinder = isDoubleCylinder;
            MultiSideProgramming = multiSideProgramming;
        }

        /// <summary>
        /// The only constructor that sets IsCLIQConnect; the multi-side and double-cylinder flags
        /// stay false.
        /// </summary>
        public ShowProgrammingCardParameter(
            int elementID,
            string name,
            bool isCLIQConnect,
            object item = null)
        {
            _ElementID = elementID;
            _Name = name;
            _Item = item;
            _IsCLIQConnect = isCLIQConnect;
        }

        /// <summary>
        /// Sets the replacement flag only. ElementID stays 0, and Name and Item stay null.
        /// </summary>
        public ShowProgrammingCardParameter(bool isReplacementProcess)
        {
            _IsReplacementProcess = isReplacementProcess;
        }
        
        /// <summary>
        /// Used for replacement or paper keys flows that carry an item but no element ID or name.
        /// </summary>
        public ShowProgrammingCardParameter(bool isReplacementProcess, bool isPaperKeysProcess, object item)
        {
            _IsReplacementProcess = isReplacementProcess;
            _IsPaperKeysProcess = isPaperKeysProcess;
            _Item = item;
        }

        public bool IsCLIQConnect => _IsCLIQConnect;
        public bool IsPaperKeysProcess => _IsPaperKeysProcess;
        public bool IsReplacementProcess => _IsReplacementProcess;
        public bool IsDoubleCylinder => _IsDoubleCylinder;
        public object Item => _Item;
        public int ElementID => _ElementID;
        public string Name => _Name;
        public bool MultiSideProgramming { get; }
    }
}
