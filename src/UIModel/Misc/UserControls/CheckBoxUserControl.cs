using Interfaces.Commands;
using Interfaces.Entities.Misc.UserControls;
using Utilities;

namespace UIModel.Misc.UserControls
{
    /// <summary>
    /// A check box edited in a list of settings. Each change of the box becomes the new value that
    /// the update command of its field sends.
    /// </summary>
    public class CheckBoxUserControl : PropertyChangedNotifierSource, ICheckBoxUserControl
    {
        private bool _IsChecked;

        public string Text { get; set; }
        public bool IsEnabled { get; set; } = true;
        public bool IsReadOnly { get; set; }
        public int ID { get; set; }
        public ICmdParamsUpdateEntityField CmdParamsUpdateEntityField { get; set; }

        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                if (CmdParamsUpdateEntityField != null)
                {
                    CmdParamsUpdateEntityField.NewValue = value;
                }
                _IsChecked = value;
                Changed(nameof(IsChecked));
            }
        }

        public IUserControl Clone() => (IUserControl)MemberwiseClone();
    }
}
