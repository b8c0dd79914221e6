/*
 * Movable message dialog bound to its view model, which keeps itself centred in the screen's work
 * area whenever its size changes.
 */
using System.Windows;
using ViewModels.Dialogs;

namespace Heimdal.Views.Dialogs
{
    public partial class VMessage : Controls.Windows.MoveableWindow
    {
        public VMessage(VMMessage viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
            this.SizeChanged += VMessage_SizeChanged;
        }

        /// <summary>
        /// Uses the window's Width and Height against the work area, so a 400x200 window in a
        /// 1920x1040 area gets Left 760 and Top 420.
        /// </summary>
        private void VMessage_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            double height = SystemParameters.WorkArea.Height;
            double width = SystemParameters.WorkArea.Width;

            this.Top = ((height - this.Height) / 2);
            this.Left = ((width - this.Width) / 2);
        }
    }
}
