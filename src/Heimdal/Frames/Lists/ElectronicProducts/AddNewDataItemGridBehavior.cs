/*
 * Replaces a RadGridView's built-in new-row insertion with a bound command. When the grid starts
 * adding an item, the command runs and the grid's own insert is cancelled. Whenever the grid's
 * Items collection reports an addition, the last item is selected. Both handlers are hooked in
 * OnAttached and unhooked in OnDetaching.
 */
namespace Heimdal.Frames.Lists.ElectronicProducts
{
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Interactivity;
    using Telerik.Windows.Controls;


    /// <inheritdoc cref="Behavior{RadGridView}" />
    public class AddNewDataItemGridBehavior : Behavior<RadGridView>
    {
        public static DependencyProperty AddItemCommandProperty = DependencyProperty.RegisterAttached("AddItemCommand", typeof(ICommand), typeof(AddNewDataItemGridBehavior), new FrameworkPropertyMetadata(null));

        public ICommand AddItemCommand
        {
            get { return (ICommand)this.GetValue(AddItemCommandProperty); }
            set { this.SetValue(AddItemCommandProperty, value); }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.AddingNewDataItem += this.OnAddingNewDataItem;
            this.AssociatedObject.Items.CollectionChanged += this.OnItemsCollectionChanged;
        }

        protected override void OnDetaching()
        {
            // Unhooking both handlers stops a detached grid from still calling into this behavior.
            this.AssociatedObject.AddingNewDataItem -= this.OnAddingNewDataItem;
            this.AssociatedObject.Items.CollectionChanged -= this.OnItemsCollectionChanged;
            base.OnDetaching();
        }

        private void OnAddingNewDataItem(object sender, Telerik.Windows.Controls.GridView.GridViewAddingNewEventArgs e)
        {
            // AddItemCommand must be bound before the grid requests a new row. The command gets no
            // parameter.
            this.AddItemCommand.Execute(null);
            // Cancelling stops the grid from creating its own new-row item, so only the command
            // adds data.
            e.Cancel = true;
        }

        private void OnItemsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // This selects whatever sits last in Items, which is not necessarily the item in
                // e.NewItems if it was inserted elsewhere or the view is sorted.
                this.AssociatedObject.SelectedItem = this.AssociatedObject.Items[this.AssociatedObject.Items.Count - 1];
            }
        }
    }
}
