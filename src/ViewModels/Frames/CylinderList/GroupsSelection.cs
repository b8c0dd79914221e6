using System;
using Commands.Base;
using Transceivers.Online.Dispatchers.PagedDataSource;
using ViewModels.Frames.CylinderList.DataModel;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// The check box over a group list that checks or unchecks every group at once: checked when
    /// every group is, unchecked when none is, undetermined in between.
    /// </summary>
    public class GroupsSelection : NotifyPropertyChangedBase, IDisposable
    {
        private readonly IdsSelectionObserver _observer;
        private readonly IArrangeableDataSource<ArrangementData<OnlineSOs.Enumerations.GroupSortingField>> _groups;

        public GroupsSelection(IdsSelectionObserver observer, IArrangeableDataSource<ArrangementData<OnlineSOs.Enumerations.GroupSortingField>> groups)
        {
            _observer = observer;
            _groups = groups;
            _observer.SelectionChanged += OnChanged;
            _groups.PageChanged += OnChanged;
        }

        /// <summary>
        /// In Exclude mode the observer's ids are the unchecked groups, in Include mode the checked
        /// ones.
        /// </summary>
        public bool? AllSelected
        {
            get
            {
                int count = System.Linq.Enumerable.Count(_observer.Items);
                bool include = _observer.SelectionMode == OnlineSOs.Messages.Cylinders.Inclusion.Include;
                if (count == 0)
                {
                    return !include;
                }

                if (count >= _groups.TotalItemCount)
                {
                    return include;
                }

                return null;
            }

            set => _observer.SelectAll(value != false);
        }

        public void Dispose()
        {
            _observer.SelectionChanged -= OnChanged;
            _groups.PageChanged -= OnChanged;
        }

        private void OnChanged(object sender, EventArgs e) => OnPropertyChanged(nameof(AllSelected));
    }
}
