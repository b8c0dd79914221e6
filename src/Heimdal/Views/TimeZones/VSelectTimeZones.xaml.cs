/*
 * Window for choosing time zones, bound to the view model it receives; losing activation collapses
 * its tree view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Controls.Windows;
using Telerik.Windows.Controls;
using ViewModels.TimeZones;

namespace Heimdal.Views.TimeZones
{
	/// <summary>
	/// Interaction logic for VSelectTimeZones.xaml
	/// </summary>
	public partial class VSelectTimeZones : MoveableWindow
    {
        public VSelectTimeZones(VMSelectTimeZones vm)
        {
            InitializeComponent();
            DataContext = vm;
			// Handled on every deactivation, not only on the first one.
			Deactivated += Window_Deactivated;
		}

		private void Window_Deactivated(object sender, EventArgs e)
		{
			// Collapses every expanded node, so the tree is compact when the user returns.
			radTreeView.CollapseAll();
		}
	}
}
