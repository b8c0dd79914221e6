using System.Windows;
using System.Windows.Controls;
using Controls.Windows;
using OnlineSOs.Misc;
using ViewModels.Users;

namespace Heimdal.Views.Users
{
    public partial class VKeyPukUserAuthentication : MoveableWindow
    {
        public VKeyPukUserAuthentication(VMKeyPukUserAuthentication vm)
        {
            InitializeComponent();
            DataContext = vm;
        }

        /// <summary>
        /// A password box is not bound: each one hands what is typed to the command's parameter.
        /// </summary>
        private VMKeyPukUserAuthentication ViewModel => (VMKeyPukUserAuthentication)DataContext;

        private void OnPukChanged(object sender, RoutedEventArgs e) => ViewModel.CmdParamsChangeAAKeyPinUsingPukAndLogin.CurrentPuk = ProtectedString.From(((PasswordBox)sender).Password);

        private void OnNewPin1Changed(object sender, RoutedEventArgs e) => ViewModel.CmdParamsChangeAAKeyPinUsingPukAndLogin.NewPin1 = ProtectedString.From(((PasswordBox)sender).Password);

        private void OnNewPin2Changed(object sender, RoutedEventArgs e) => ViewModel.CmdParamsChangeAAKeyPinUsingPukAndLogin.NewPin2 = ProtectedString.From(((PasswordBox)sender).Password);
    }
}
