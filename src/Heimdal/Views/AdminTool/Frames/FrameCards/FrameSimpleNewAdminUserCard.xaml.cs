/*
 * Builds the layout, then sets the given view model as data context. The XAML bindings resolve
 * against that view model.
 */
using System.Windows.Controls;

using ViewModels.AdminTool;

namespace Heimdal.Views.AdminTool.Frames.FrameCards
{
    /// <summary>
    /// Interaction logic for FrameSimpleNewAdminUserCard.xaml
    /// </summary>
    public partial class FrameSimpleNewAdminUserCard : UserControl
    {
        public FrameSimpleNewAdminUserCard( VMAdminUserCard vm )
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
