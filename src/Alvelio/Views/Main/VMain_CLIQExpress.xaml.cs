/*
 * Runs the main window borderless and emulates maximize: the real WindowState stays Normal, and
 * "maximized" means sized to its screen's working area with resizing off. A logical state field
 * tracks maximized, normal or minimized, and the StateChanged handler toggles layouts on each
 * system state change, saving and reapplying restore bounds and updating the view model's
 * Maximized flag. A message hook blocks system moves while logically maximized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Shell;
using Controls.Windows;
using Alvelio.ViewModels;

namespace Alvelio.Views.Main
{
    /// <summary>
    /// Interaction logic for VMain_CLIQExpress.xaml
    /// </summary>
    public partial class VMain_CLIQExpress : MoveableWindow
    {
        /// <summary>
        /// Guards the StateChanged handler, which sets WindowState itself and would otherwise
        /// re-enter.
        /// </summary>
        private bool _ReEntry;
        /// <summary>
        /// Logical state, kept apart from the real WindowState, which the handler resets to Normal.
        /// </summary>
        private WindowState _WindowState;
        private WindowState _PreMinimizedWindowState;
        private double _Left;
        private double _Top;
        private double _Width;
        private double _Height;

        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;

        public VMain_CLIQExpress(VMMain_CLIQExpressDesktop vm)
        {
            InitializeComponent();

            DataContext = vm;
            
            WindowStyle = WindowStyle.None;
            WindowState = WindowState.Normal;
            ResizeMode = ResizeMode.NoResize;

            // Starts in the emulated maximized layout over the primary work area, with restore
            // bounds inset by 50; e.g. a 1920x1040 area gives bounds at (50,50) sized 1820x940.
            Left = 0;
            Top = 0;
            Width = SystemParameters.WorkArea.Width;
            Height = SystemParameters.WorkArea.Height;
            _Left = Left + 50;
            _Top = Top + 50;
            _Width = Width - 100;
            _Height = Height - 100;
            
            WindowChrome myWindowChrome = new WindowChrome();
            myWindowChrome.CaptionHeight = 0;
            WindowChrome.SetWindowChrome(this, myWindowChrome);

            StateChanged += new EventHandler(this.VMain_CLIQExpress_StateChanged);
            
            _ReEntry = false;
            _WindowState = WindowState.Maximized;
            _PreMinimizedWindowState = WindowState;
        }

        private void VMain_CLIQExpress_StateChanged(object sender, EventArgs e)
        {
            if(_ReEntry)
                return;
            _ReEntry = true;
            try
            {
                // Entering minimize: the logical state is remembered, and neither layout branch
                // below runs.
                if(WindowState == WindowState.Minimized)
                {
                    _PreMinimizedWindowState = _WindowState;
                    _WindowState = WindowState.Minimized;
                }
                else if(_WindowState == WindowState.Minimized)
                {
                    // Returning from minimize sets the opposite state because the toggle below
                    // flips it back; e.g. Maximized becomes Normal, then the Normal branch
                    // re-maximizes. Minimized here tells that branch not to save current bounds.
                    _WindowState = _PreMinimizedWindowState == WindowState.Maximized ?
                                    WindowState.Normal : WindowState.Maximized;
                    _PreMinimizedWindowState = WindowState.Minimized;
                }

                // Other state changes toggle layouts; both branches force the real WindowState to
                // Normal.
                if(_WindowState == WindowState.Maximized)
                {
                    // Restore.
                    _WindowState = WindowState.Normal;
                    (DataContext as VMMain_CLIQExpressDesktop).Maximized = false;
                        
                    WindowState = WindowState.Normal;
                    ResizeMode = ResizeMode.CanResize;
                    Left = _Left;
                    Top = _Top;
                    Width = _Width;
                    Height = _Height;
                    
                    _PreMinimizedWindowState = _WindowState;
                }
                else if(_WindowState == WindowState.Normal)
                {
                    // Maximize.
                    _WindowState = WindowState.Maximized;
                    (DataContext as VMMain_CLIQExpressDesktop).Maximized = true;

                    WindowState = WindowState.Normal;
                    ResizeMode = ResizeMode.NoResize;
                    if(_PreMinimizedWindowState != WindowState.Minimized)
                    {
                        _Left = Left;
                        _Top = Top;
                        _Width = Width;
                        _Height = Height;
                    }

                    // The screen API uses device pixels, so bounds are scaled by DPI and the
                    // result scaled back; e.g. at dx = 1.5 a left of 100 becomes 150 px.
                    var dpi = PresentationSource.FromVisual(this).CompositionTarget.TransformToDevice;
                    double dx = dpi.M11;
                    double dy = dpi.M22;
                    // Takes the working area of the display holding most of the restore rectangle,
                    // so maximizing stays on the window's screen.
                    var r = System.Windows.Forms.Screen.GetWorkingArea(new System.Drawing.Rectangle((int)(_Left * dx), 
                                                                                                     (int)(_Top * dy), 
                                                                                                     (int)(_Width * dx), 
                                                                                                     (int)(_Height * dy)));
                    Left = r.Left / dx;
                    Top = r.Top / dy;
                    Width = r.Width / dx;
                    Height = r.Height / dy;
                    
                    _PreMinimizedWindowState = _WindowState;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Exceptions from the try block are discarded; clearing the guard lets later
                // changes through.
                _ReEntry = false;
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            HwndSource hs = PresentationSource.FromVisual(this) as HwndSource;
            if (hs != null)
            {
                hs.AddHook(new HwndSourceHook(this.WinProc));
            }
        }

        private IntPtr WinProc(IntPtr hwnd, 
                                int msg, 
                                IntPtr wParam, 
                                IntPtr lParam, 
                                ref bool handled)
        {
            IntPtr returnval = IntPtr.Zero;
            // System commands use wParam's low four bits internally, so they are masked off;
            // handled blocks moving while logically maximized.
            if ((msg == WM_SYSCOMMAND) && ((wParam.ToInt32()) & 0xFFF0) == SC_MOVE
                && _WindowState == WindowState.Maximized)
            {
                handled = true;
            }
            return returnval;
        }

        public static IEnumerable<VMain_CLIQExpress> GetInstances()
        {
            Application application = Application.Current;

            // Null without a current Application.
            return application?.Windows.OfType<VMain_CLIQExpress>();
        }
	}
}
