using Controls.Windows;
using System.Windows;
using System.Windows.Controls;

namespace Heimdal
{
    /// <summary>
    /// Interaction logic for VUserAuthentication.xaml
    /// </summary>
    public partial class VUserAuthentication : MoveableWindow
    {
        #region Constructors
        public VUserAuthentication(global::ViewModels.Users.VMUserAuthentication viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            // Subscribing here means centring also follows content-driven resizes, not just the
            // first layout.
            SizeChanged += VUserAuthentication_SizeChanged;
        }
        #endregion // Constructors

        /// <summary>
        /// A password box's text is not bound: it is handed to the view model as it changes.
        /// </summary>
        private void OnPasswordChanged(object sender, RoutedEventArgs e) =>
            ((global::ViewModels.Users.VMUserAuthentication)DataContext).SetPassword(((PasswordBox)sender).Password);

        /// <summary>
        /// Recentres on every size change using the work area, so the window stays centred above
        /// the taskbar. Example: work area 1040 high, window 300 high gives Top 370.
        /// </summary>
        private void VUserAuthentication_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var screenHeight = SystemParameters.WorkArea.Height;
            var screenWidth = SystemParameters.WorkArea.Width;
            Top = (screenHeight - Height) / 2;
            Left = (screenWidth - Width) / 2;
        }
    }
}
