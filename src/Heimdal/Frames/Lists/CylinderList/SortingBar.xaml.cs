/*
 * Code-behind for a sorting bar whose only state of its own is the Items collection of sorting
 * entries, exposed as a dependency property so XAML can bind it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ViewModels.Frames.CylinderList;

namespace Heimdal.Frames.Lists.CylinderList
{
    public partial class SortingBar : UserControl
    {
        /// <summary>
        /// Has no default, so Items is null until it is set.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty =
            DependencyProperty.Register(nameof(Items), typeof(IReadOnlyCollection<ISortingItem>),
                typeof(SortingBar));

        public SortingBar()
        {
            InitializeComponent();
        }

        public IReadOnlyCollection<ISortingItem> Items
        {
            get => (IReadOnlyCollection<ISortingItem>)GetValue(ItemsProperty);
            set { SetValue(ItemsProperty, value); }
        }
    }
}
