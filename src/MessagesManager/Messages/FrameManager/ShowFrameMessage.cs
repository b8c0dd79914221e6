/*
 * Carries a FrameType, a RefreshNeeded flag and an optional object parameter, all read-only after
 * construction. The three constructors set different subsets of these.
 */
using Interfaces.Managers;
using Types.Views;

namespace MessagesManager.Messages.FrameManager
{
    public class ShowFrameMessage : IMessageBase
    {
        #region Atributos
        private FrameType _FrameType;
        private bool _RefreshNeeded;
        private object _Parameter;
        #endregion Atributos
        #region Constructor
        /// <summary>
        /// A call with only a frame type binds here, because C# prefers the overload that leaves no
        /// optional parameter unused. RefreshNeeded becomes true and Parameter stays null.
        /// </summary>
        public ShowFrameMessage(FrameType frameType)
        {
            _FrameType = frameType;
            _RefreshNeeded = true;
        }
        /// <summary>
        /// A bool second argument binds here rather than to the object overload, so
        /// ShowFrameMessage(f, false) gives RefreshNeeded false and a null Parameter.
        /// </summary>
        public ShowFrameMessage(FrameType frameType, bool refreshNeeded)
        {
            _FrameType = frameType;
            _RefreshNeeded = refreshNeeded;
        }
        /// <summary>
        /// Always sets RefreshNeeded to true; no constructor takes both a parameter and a refresh
        /// flag.
        /// </summary>
        public ShowFrameMessage(FrameType frameType, object parameter = null)
        {
            _FrameType = frameType;
            _RefreshNeeded = true;
            _Parameter = parameter;
        }
        #endregion Constructor
        #region Propiedades
        public FrameType FrameType
        {
            get { return _FrameType; }
        }

        public bool RefreshNeeded
        {
            get { return _RefreshNeeded; }
        }
        public object Parameter
        {
            get { return _Parameter; }
        }
        #endregion Propiedades
    }
}
