using Interfaces.Commands;
using Interfaces.Entities.Misc.UserControls;
using Utilities;

namespace UIModel.Misc.UserControls
{
    /// <summary>
    /// A text box edited in a list of settings. Like the check box, each change of the text becomes
    /// the new value that the update command of its field sends.
    /// </summary>
    public class TextBoxUserControl : PropertyChangedNotifierSource, ITextBoxUserControl
    {
        private string _Text;

        public string Name { get; set; }
        public bool IsReadOnly { get; set; }
        public int ID { get; set; }
        public int MaxLength { get; set; }
        public ICmdParamsUpdateEntityField CmdParamsUpdateEntityField { get; set; }

        public string Text
        {
            get { return _Text; }
            set
            {
                if (CmdParamsUpdateEntityField != null)
                {
                    CmdParamsUpdateEntityField.NewValue = value;
                }
                _Text = value;
                Changed(nameof(Text));
            }
        }

        public IUserControl Clone() => (IUserControl)MemberwiseClone();
    }
}
