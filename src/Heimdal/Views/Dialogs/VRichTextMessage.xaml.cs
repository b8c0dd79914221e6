/*
 * Movable rich-text message dialog bound to its view model, which recentres itself in the screen's
 * work area whenever its size changes and passes hyperlink clicks to Process.Start.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;
using ViewModels.Dialogs;

namespace Heimdal.Views.Dialogs
{
    public partial class VRichTextMessage : Controls.Windows.MoveableWindow
    {
        public VRichTextMessage(VMRichTextMessage viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
            this.SizeChanged += VMessage_SizeChanged;
        }

        /// <summary>
        /// Same centring as the plain message dialog: a 400x200 window in a 1920x1040 area lands at
        /// Left 760, Top 420.
        /// </summary>
        private void VMessage_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            double height = SystemParameters.WorkArea.Height;
            double width = SystemParameters.WorkArea.Width;

            this.Top = ((height - this.Height) / 2);
            this.Left = ((width - this.Width) / 2);
        }

        /// <summary>
        /// Starts a process for the link's absolute URI, then marks the event handled so it is not
        /// routed further.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
