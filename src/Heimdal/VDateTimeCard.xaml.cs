/*
 * Code-behind for a movable date-time card window; the XAML's bindings read from the view model
 * passed to the constructor.
 */
using Controls.Windows;
using System.Windows;
using System.Windows.Controls;

namespace Heimdal
{
    /// <summary>
    /// Interaction logic for VDateTimeCard.xaml
    /// </summary>
    public partial class VDateTimeCard : MoveableWindow
    {
        #region Constructors
        public VDateTimeCard(global::ViewModels.DateTimer.VMDateTimeCard vm)
        {
            InitializeComponent();
            // Assigned after the XAML is loaded, so the bindings resolve against this view model.
            DataContext = vm;
        }
        #endregion // Constructors
    }
}
