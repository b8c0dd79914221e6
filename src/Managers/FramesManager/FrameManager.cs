using System;
using System.Collections.Generic;
using System.Linq;

using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.Main;
using Types.Views;

namespace Managers.FramesManager
{
    /// <summary>
    /// Registers the frames that the IoC configuration names, and from its creation switches the
    /// main window's frame: a show frame message leaves the frame now shown once it lets go, and
    /// shows the frame of the asked type, generated anew unless the sender wants the one held; a
    /// remove frame message drops the frame, and if it was shown, the one shown before it comes
    /// back. Each switch is told by a frame changed message, then a refresh of the top menu; a frame
    /// that has a top menu makes it the active one as it is made or told of the switch.
    /// </summary>
    public class FrameManager : IFrameManager
    {
        #region Fields
        private IClassFactory _ClassFactory;
        private IFrameRegisterer _FrameRegisterer;
        /// <summary>
        /// The frame types held, in the order they were last shown.
        /// </summary>
        private readonly List<FrameType> _Shown = new List<FrameType>();
        #endregion

        /// <summary>
        /// The factory is stored without a null check; a null factory fails only on the first
        /// registration.
        /// </summary>
        public FrameManager(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            IMessageManager messageManager = classFactory.Managers.MessageManager();
            messageManager.Subscribe<ShowFrameMessage>(OnShowFrame);
            messageManager.Subscribe<RemoveFrameMessage>(OnRemoveFrame);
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

        /// <summary>
        /// A frame replaced by a new one of its type has its view model disposed before the new one
        /// is built, so what the old one lets go on leaving (a card it shares, the system's unsaved
        /// changes check, its top menu) is not what the new one has just taken; a frame the
        /// container shares comes back as itself, with a new view model.
        /// </summary>
        private async void OnShowFrame(ShowFrameMessage message)
        {
            if (!await ClassFactory.CreateLeaveFrameConfirmation().CanLeave())
            {
                return;
            }

            // The frame shown next makes its own top menu the active one, if it has any.
            ClassFactory.Managers.ServiceManager().GetService<ISimpleTopMenuService>().SetActiveSimpleTopMenu(ContextOptionsCollectionType.None);
            IMainFrameManager frames = ClassFactory.Managers.MainFrameManager();
            object held = frames.GetFrame(message.FrameType);
            if (held == null || message.RefreshNeeded)
            {
                if (held != null)
                {
                    ClassFactory.Frames.RemoveViewModel(held);
                }
                frames.AddFrame(message.FrameType, ClassFactory.Frames.Generate(message.FrameType));
            }
            Activate(message.FrameType);
        }

        /// <summary>
        /// The frame removed lets its view model go.
        /// </summary>
        private void OnRemoveFrame(RemoveFrameMessage message)
        {
            IMainFrameManager frames = ClassFactory.Managers.MainFrameManager();
            object held = frames.GetFrame(message.FrameType);
            if (held != null)
            {
                ClassFactory.Frames.RemoveViewModel(held);
            }
            frames.RemoveFrame(message.FrameType);
            _Shown.Remove(message.FrameType);
            if (ContextService.AdminTool.ActiveFrame == message.FrameType)
            {
                Activate(_Shown.LastOrDefault());
            }
        }

        /// <summary>
        /// None, once no frame is held, shows none.
        /// </summary>
        private void Activate(FrameType frameType)
        {
            _Shown.Remove(frameType);
            if (frameType != FrameType.None)
            {
                _Shown.Add(frameType);
            }
            ClassFactory.Managers.MainFrameManager().SetActiveFrame(frameType);
            ContextService.AdminTool.ActiveFrame = frameType;
            IMessageManager messageManager = ClassFactory.Managers.MessageManager();
            messageManager.Send(new FrameChangedMessage(frameType));
            messageManager.Send(new RefreshSimpleTopMenuMessage(frameType));
        }

        private IApplicationContextService ContextService => ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
        #endregion
    }
}
