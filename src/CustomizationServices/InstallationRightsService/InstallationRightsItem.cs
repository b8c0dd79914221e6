using Interfaces.Commands;
using Interfaces.Entities.AdminTool;
using Interfaces.Entities.Misc.UserControls;
using Types;
using Types.Entities.Misc;
using UIModel.Misc.UserControls;

namespace CustomizationServices.InstallationRightsService
{
    /// <summary>
    /// One installation right of the list an installation card edits: the control its value is
    /// edited in, and the command that sets it. The command's parameter takes the control's value
    /// as the new value of the right.
    /// </summary>
    public class InstallationRightsItem : IInstallationRightsItem
    {
        private ICmdParamsUpdateEntityField _CmdParamSetInstallationRight;

        public short ID => (short)InstallationRightId;
        public InstallationRightId InstallationRightId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public UserControlType UserControlType { get; set; }
        public string IDEntity { get; set; }
        public object Entity { get; set; }
        public IUserControl UserControl { get; set; }
        public ICommandBase CmdSetInstallationRight { get; set; }

        public ICmdParamsUpdateEntityField CmdParamSetInstallationRight
        {
            get { return _CmdParamSetInstallationRight; }
            set
            {
                _CmdParamSetInstallationRight = value;
                if (UserControl is CheckBoxUserControl checkBox)
                {
                    checkBox.CmdParamsUpdateEntityField = value;
                }
                else if (UserControl is TextBoxUserControl textBox)
                {
                    textBox.CmdParamsUpdateEntityField = value;
                }
            }
        }

        public IInstallationRightsItem Clone()
        {
            var clone = (InstallationRightsItem)MemberwiseClone();
            clone.UserControl = UserControl?.Clone();
            return clone;
        }
    }
}
