/*
 * Constructs the contact information items window from its markup and assigns the supplied view
 * model as DataContext so the XAML bindings target it.
 */
using System.Windows;
using Controls.Windows;
using ViewModels.Misc;

namespace Alvelio.Views.Misc
{
    /// <summary>
    /// Interaction logic for VContactInformationItemsCard.xaml
    /// </summary>
    public partial class VContactInformationItemsCard : MoveableWindow
    {
        public VContactInformationItemsCard(VMContactInformationItemsCard viewModal)
        {
            InitializeComponent();

            DataContext = viewModal;
        }
    }
}
