using System;
using System.Collections.Generic;
using Interfaces.ClassFactory.Parts;
using IoCContainer;
using Managers.FramesManager;
using Types.Views;
using ViewModels.Base;

namespace Backend.Tests.Fixture
{
    /// <summary>
    /// What stands for a WPF window or frame: its type and the view model it holds.
    /// </summary>
    public sealed class FakeWindow
    {
        public FakeWindow(Enum type, object viewModel)
        {
            Type = type;
            ViewModel = viewModel;
        }

        public Enum Type { get; }
        public object ViewModel { get; set; }
        public bool Closed { get; set; }
    }

    /// <summary>
    /// The class factory's views without WPF: a view of a type holds the view model that
    /// OnShow names, resolved from the container as the view's constructor gets it, and its
    /// modal show runs the answer given for it (as the user would act on the view).
    /// </summary>
    public sealed class FakeViews : IClassFactoryViews
    {
        private readonly Dictionary<ViewType, Func<object>> _viewModels = new Dictionary<ViewType, Func<object>>();
        private readonly Dictionary<ViewType, Action<object>> _answers = new Dictionary<ViewType, Action<object>>();

        private readonly List<FakeWindow> _shown = new List<FakeWindow>();

        /// <summary>The views shown so far; the program shows some from its other threads.</summary>
        public FakeWindow[] Shown
        {
            get { lock (_shown) return _shown.ToArray(); }
        }

        public void OnShow<TViewModel>(ViewType viewType, Action<TViewModel> answer, Func<TViewModel> create = null)
        {
            _viewModels[viewType] = () => create != null ? create() : IoC.Resolve<TViewModel>();
            _answers[viewType] = vm => answer((TViewModel)vm);
        }

        public object Generate(ViewType viewType) =>
            new FakeWindow(viewType, _viewModels.TryGetValue(viewType, out var create) ? create() : null);

        public void ShowDialog(object view) => Show(view);

        public void Show(object view)
        {
            var window = (FakeWindow)view;
            lock (_shown)
                _shown.Add(window);
            if (_answers.TryGetValue((ViewType)window.Type, out var answer))
                answer(window.ViewModel);
        }

        public void Close(object view)
        {
            var window = (FakeWindow)view;
            (window.ViewModel as VMBase)?.Dispose();
            window.Closed = true;
        }

        public string GetSignature(object view) => ((FakeWindow)view).Type + "_";

        public string GetSignature(ViewType viewType) => viewType + "_";
    }

    /// <summary>
    /// The class factory's frames without WPF: a frame of a type holds the view model that
    /// OnFrame names (from the container unless created as given), or the one handed in; one
    /// that OnSharedFrame names is shared as the container shares the IoC configuration's frames.
    /// </summary>
    public sealed class FakeFrames : IClassFactoryFrames
    {
        private readonly Dictionary<FrameType, Func<object>> _viewModels = new Dictionary<FrameType, Func<object>>();
        private readonly Dictionary<FrameType, FakeWindow> _shared = new Dictionary<FrameType, FakeWindow>();
        private readonly SharedFrameViewModels _sharedViewModels = new SharedFrameViewModels();

        public void OnFrame<TViewModel>(FrameType frameType, Func<TViewModel> create = null) =>
            _viewModels[frameType] = () => create != null ? create() : IoC.Resolve<TViewModel>();

        /// <summary>
        /// A frame the container shares, as the IoC configuration's frames: one of the type, whose
        /// view model is first the container's and then the one the class factory gives it anew.
        /// </summary>
        public void OnSharedFrame<TViewModel>(FrameType frameType)
        {
            OnFrame<TViewModel>(frameType);
            _shared[frameType] = null;
        }

        public object Generate(FrameType frameType)
        {
            if (!_shared.TryGetValue(frameType, out var frame))
                return new FakeWindow(frameType, Create(frameType));
            // As the container builds it: once, with the view model its constructor takes.
            frame = _shared[frameType] = frame ?? new FakeWindow(frameType, Create(frameType));
            frame.ViewModel = _sharedViewModels.ViewModelFor(frame, frame.ViewModel);
            return frame;
        }

        public object Generate(FrameType frameType, object viewModel)
        {
            if (!_shared.TryGetValue(frameType, out var frame))
                return new FakeWindow(frameType, viewModel);
            frame = _shared[frameType] = frame ?? new FakeWindow(frameType, null);
            frame.ViewModel = viewModel;
            return frame;
        }

        private object Create(FrameType frameType) => _viewModels.TryGetValue(frameType, out var create) ? create() : null;

        public string GetSignature(FrameType frameType) => frameType + "_";

        public void RemoveViewModel(object frame) => (((FakeWindow)frame).ViewModel as VMBase)?.Dispose();
    }
}
