/*
 * Builds the contact information window from XAML and binds it to the given view model through
 * DataContext.
 */
using Controls.Windows;
using ViewModels.General;

namespace Alvelio.Views.General
{
    /// <summary>
    /// Interaction logic for VContactInformation.xaml
    /// </summary>
    public partial class VContactInformation : MoveableWindow
    {
        public VContactInformation(VMContactInfo vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
