using System.Windows;
using System.Windows.Controls;
using Controls.Windows;
using ViewModels.Users;

namespace Heimdal.Views.Users
{
    public partial class VKeyUserAuthentication : MoveableWindow
    {
        private readonly VMKeyUserAuthentication _viewModel;

        public VKeyUserAuthentication(VMKeyUserAuthentication viewModel)
        {
            InitializeComponent();
            DataContext = _viewModel = viewModel;
        }

        /// <summary>
        /// A password box's text is not bound: it is handed to the view model as it changes.
        /// </summary>
        private void OnPINChanged(object sender, RoutedEventArgs e) => _viewModel.SetPIN(((PasswordBox)sender).Password);
    }
}
