using System;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using UIModel;

namespace ViewModels.Base
{
    /// <summary>
    /// A card shown beside a list: it holds the element the list last asked to show, loaded when
    /// the list's message arrives, and stops listening when disposed.
    /// </summary>
    public abstract class VMCardInList<TElement> : VMLanguage
    {
        private readonly SubscriptionCache _subscriptionCache;
        private readonly string _elementProperty;
        private TElement _element;

        protected VMCardInList(IClassFactory classFactory, string elementProperty)
        {
            _subscriptionCache = new SubscriptionCache(classFactory.Managers.MessageManager());
            _elementProperty = elementProperty;
        }

        protected TElement Element
        {
            get => _element;
            set
            {
                _element = value;
                Changed(_elementProperty);
            }
        }

        protected void LoadOn<TMessage>(Func<TMessage, TElement> load) where TMessage : IMessageBase
            => _subscriptionCache.Subscribe<TMessage>(m => Element = load(m));

        /// <summary>
        /// Runs the action on each message of the type while the card lives.
        /// </summary>
        protected void On<TMessage>(Action<TMessage> onMessage) where TMessage : IMessageBase
            => _subscriptionCache.Subscribe(onMessage);

        /// <summary>
        /// Tells that every field of the card may have changed.
        /// </summary>
        protected void Reread() => Changed(string.Empty);

        public override void Dispose()
        {
            _subscriptionCache.UnsubscribeAll();
            base.Dispose();
        }
    }
}
