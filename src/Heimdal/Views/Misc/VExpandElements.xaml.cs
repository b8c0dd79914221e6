using System.Windows;
using Controls.Windows;
using ViewModels.Misc;

namespace Heimdal.Views.Misc
{
    /// <summary>
    /// The card that adds a range of elements; it closes once the range is asked for.
    /// </summary>
    public partial class VExpandElements : MoveableWindow
    {
        public VExpandElements(VMExpandElements viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void OnAdd(object sender, RoutedEventArgs e) => Close();
    }
}
