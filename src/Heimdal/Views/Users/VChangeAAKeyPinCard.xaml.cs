using System.Windows;
using System.Windows.Controls;
using OnlineSOs.Misc;
using ViewModels.AAKeyCard;

namespace Heimdal.Views.Users
{
    /// <summary>
    /// Interaction logic for VChangeAAKeyPinCard.xaml
    /// </summary>
    public partial class VChangeAAKeyPinCard : Controls.Windows.MoveableWindow
    {
        /// <summary>
        /// The PIN change window binds wholly to the given view model.
        /// </summary>
        public VChangeAAKeyPinCard( VMChangeAAKeyPinCard viewModel )
        {
            InitializeComponent();

            DataContext = viewModel;
        }

        /// <summary>
        /// A password box is not bound: each one hands what is typed to the command's parameter.
        /// </summary>
        private VMChangeAAKeyPinCard ViewModel => (VMChangeAAKeyPinCard)DataContext;

        private void OnCurrentPinChanged(object sender, RoutedEventArgs e) => ViewModel.CmdParamsChangeAAKeyPinUsingPin.CurrentPin = ProtectedString.From(((PasswordBox)sender).Password);

        private void OnNewPin1Changed(object sender, RoutedEventArgs e) => ViewModel.CmdParamsChangeAAKeyPinUsingPin.NewPin1 = ProtectedString.From(((PasswordBox)sender).Password);

        private void OnNewPin2Changed(object sender, RoutedEventArgs e) => ViewModel.CmdParamsChangeAAKeyPinUsingPin.NewPin2 = ProtectedString.From(((PasswordBox)sender).Password);
    }
}
