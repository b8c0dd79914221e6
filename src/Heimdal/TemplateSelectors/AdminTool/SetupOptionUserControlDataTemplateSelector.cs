/*
 * Chooses the data template for a setup option user control item by the user-control interface it
 * implements, returning one of four templates assigned through public properties.
 */
using System.Windows;
using System.Windows.Controls;
using Interfaces.Entities.Misc.UserControls;

namespace Heimdal.TemplateSelectors.AdminTool
{
	public class SetupOptionUserControlDataTemplateSelector : DataTemplateSelector
	{
		public DataTemplate SetupOptionCheckBoxDataTemplate { get; set; }
		public DataTemplate SetupOptionComboBoxDataTemplate { get; set; }
		public DataTemplate SetupOptionRadioButtonDataTemplate { get; set; }
		public DataTemplate SetupOptionTextBoxDataTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// Order settles overlaps: a check box match wins over the other three, and an item
			// matching none, or a null item, gets null.
			if (item is ICheckBoxUserControl)
			{
				return SetupOptionCheckBoxDataTemplate;
			}
			if (item is IComboBoxUserControl)
			{
				return SetupOptionComboBoxDataTemplate;
			}
			if (item is IRadioButtonUserControl)
			{
				return SetupOptionRadioButtonDataTemplate;
			}
			if (item is ITextBoxUserControl)
			{
				return SetupOptionTextBoxDataTemplate;
			}
			return null;
		}
	}
}
