using Interfaces.Managers;

namespace Messages.Systems
{
    /// <summary>
    /// Marks or unmarks a system for transfer; Mark true means marked.
    /// </summary>
    public class MarkSystemToTransferMessage : IMessageBase
    {
        private int _IDSystem;
        private string _CYMENEX;
        private bool _Mark;

        /// <summary>
        /// The argument order is idSystem, mark, cymenex, which differs from the order of the fields.
        /// </summary>
        public MarkSystemToTransferMessage(int idSystem, bool mark, string cymenex)
        {
            
            _IDSystem = idSystem;
            _CYMENEX = cymenex;
            _Mark = mark;
        }


        /// <summary>
        /// Read-only: the CYMENEX is fixed once the message is built, unlike IDSystem and Mark.
        /// </summary>
        public string CYMENEX
        {
            get
            {
                return _CYMENEX;
            }
        }

        public int IDSystem
        {
            get
            {
                return _IDSystem;
            }

            set
            {
                _IDSystem = value;
            }
        }

        public bool Mark
        {
            get
            {
                return _Mark;
            }

            set
            {
                _Mark = value;
            }
        }
    }
}
