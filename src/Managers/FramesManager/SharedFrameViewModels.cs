using System;
using System.Runtime.CompilerServices;

using IoCContainer;

namespace Managers.FramesManager
{
    /// <summary>
    /// The view models of the frames the container shares (FrameRegisterer): such a frame comes
    /// back as itself each time it is asked for, so once it has been handed out it is given a new
    /// view model of the kind it was built with, which reads what is to be shown now. The frames
    /// are held no longer than their callers hold them.
    /// </summary>
    public class SharedFrameViewModels
    {
        #region Fields
        private readonly ConditionalWeakTable<object, object> _Handed = new ConditionalWeakTable<object, object>();
        #endregion

        #region Methods
        /// <summary>
        /// The view model the frame is to hold, given the one it holds: that one the first time
        /// the frame is handed out, a new one after.
        /// </summary>
        public object ViewModelFor(object frame, object viewModel)
        {
            if (!_Handed.TryGetValue(frame, out _))
            {
                _Handed.Add(frame, null);
                return viewModel;
            }

            return viewModel == null ? null : typeof(IoC).GetMethod(nameof(IoC.Resolve), Type.EmptyTypes).MakeGenericMethod(viewModel.GetType()).Invoke(null, null);
        }
        #endregion
    }
}
