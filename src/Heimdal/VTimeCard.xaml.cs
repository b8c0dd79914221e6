/*
 * Code-behind for a movable time card window, whose XAML binds to the view model passed in.
 */
using Controls.Windows;
using System.Windows;
using System.Windows.Controls;

namespace Heimdal
{
    /// <summary>
    /// Interaction logic for VTimeCard.xaml
    /// </summary>
    public partial class VTimeCard : MoveableWindow
    {
        #region Constructors
        public VTimeCard(global::ViewModels.DateTimer.VMTimeCard vm)
        {
            InitializeComponent();
            // The XAML's bindings resolve against this view model once it is assigned here.
            DataContext = vm;
        }
        #endregion // Constructors
    }
}
