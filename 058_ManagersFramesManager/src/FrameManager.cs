using System;

using Interfaces.ClassFactory;
using Interfaces.Managers;

namespace Managers.FramesManager
{
    public class FrameManager : IFrameManager
    {
        #region Fields
        private IClassFactory _ClassFactory;
        private IFrameRegisterer _FrameRegisterer;
        #endregion

        /// <summary>
        /// The factory is stored without a null check; a null factory fails only on the first
        /// registration.
        /// </summary>
        public FrameManager(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        #region Properties
        private IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }

        private IFrameRegisterer FrameRegisterer
        {
            get
            {
                // The registerer is created on the first registration request and reused
                // afterward; this check is not synchronized, so concurrent first calls may each
                // create one.
                if (_FrameRegisterer == null)
                {
                    _FrameRegisterer = ClassFactory.General.Registerers.GenerateFrameRegisterer();
                }

                return _FrameRegisterer;
            }
        }
        #endregion

        #region Methods
        public void RegisterFrame<TFrame>()
        {
            FrameRegisterer.Register<TFrame>();
        }

        public void RegisterFrame(Type frameType)
        {
            FrameRegisterer.Register(frameType);
        }
        #endregion
    }
}
