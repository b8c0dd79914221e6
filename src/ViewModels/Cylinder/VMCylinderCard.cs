using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Commands;
using Commands.CmdParameters.Fields;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using Messages.CylinderList;
using MessagesManager.Messages.CylinderList;
using Optional;
using ViewModels.Base;

namespace ViewModels.Cylinder
{
    /// <summary>
    /// The card of the cylinder selected in a cylinder list: loads the cylinder each time the list
    /// asks to show it (a message with no id clears the card), with the transfer command the
    /// installation offers. Its text fields are edited one at a time: the new value is set on the
    /// cylinder that the server is sent, and the value the actions give back is put back when the
    /// server refuses it.
    /// </summary>
    public class VMCylinderCard : VMCardInList<ICylinder>
    {
        private static readonly IReadOnlyDictionary<CylinderField, (Func<ICylinder, string> Get, Action<ICylinder, string> Set)> TextFields =
            new Dictionary<CylinderField, (Func<ICylinder, string>, Action<ICylinder, string>)>
            {
                [CylinderField.Name] = (c => c.Name, (c, v) => c.Name = v),
                [CylinderField.Color] = (c => c.Color, (c, v) => c.Color = v),
                [CylinderField.LockType] = (c => c.Locktype, (c, v) => c.Locktype = v),
                [CylinderField.Location] = (c => c.Location, (c, v) => c.Location = v),
                [CylinderField.Model] = (c => c.Model, (c, v) => c.Model = v),
                [CylinderField.Notes] = (c => c.Notes, (c, v) => c.Notes = v),
                [CylinderField.CatalogNr] = (c => c.CatalogNr, (c, v) => c.CatalogNr = v),
            };

        private readonly ICylindersActions _actions;

        public VMCylinderCard(IClassFactory classFactory, Option<IContextOptionCommand> transfer, ICylindersService cylindersService, ISystemContext systemContext)
            : base(classFactory, nameof(Cylinder))
        {
            CmdTransfer = transfer.Map(c => c.Command).ValueOr((ICommand)null);
            CmdParamsTransfer = transfer.Map(c => c.CommandParameter).ValueOr((object)null);
            _actions = classFactory.Managers.ActionManager().SystemActions(systemContext).CylindersActions;
            CmdUpdateField = RelayCommand.CreateFromAsync(p => Cylinder != null && p is CmdParamsUpdateEntityField, p => UpdateFieldAsync((CmdParamsUpdateEntityField)p));
            LoadOn<ShowSimpleCylinderCardInListMessage>(m => Show(m.CylinderId.HasValue ? cylindersService.GetCylinderByID(m.CylinderId.Value) : null));
            LoadOn<CylinderFieldCancelUpdateMessage>(PutBack);
        }

        public ICylinder Cylinder => Element;

        public ICommand CmdTransfer { get; }

        public object CmdParamsTransfer { get; }

        /// <summary>
        /// The parameter of CmdUpdateField for each text field of the shown cylinder.
        /// </summary>
        public IReadOnlyDictionary<CylinderField, CmdParamsUpdateEntityField> Fields { get; private set; } = new Dictionary<CylinderField, CmdParamsUpdateEntityField>();

        public ICommand CmdUpdateField { get; }

        private ICylinder Show(ICylinder cylinder)
        {
            Fields = cylinder == null
                ? new Dictionary<CylinderField, CmdParamsUpdateEntityField>()
                : TextFields.ToDictionary(f => f.Key, f => new CmdParamsUpdateEntityField { Entity = cylinder, IDField = (int)f.Key, OldValue = f.Value.Get(cylinder), NewValue = f.Value.Get(cylinder) });
            Changed(nameof(Fields));
            return cylinder;
        }

        private async Task UpdateFieldAsync(CmdParamsUpdateEntityField field)
        {
            TextFields[(CylinderField)field.IDField].Set(Cylinder, (string)field.NewValue);
            try
            {
                await _actions.SetCylinderFieldAsync(Cylinder, Cylinder.ID, field.IDField, field.OldValue, field.NewValue);
                field.OldValue = field.NewValue;
            }
            catch (Exception)
            {
                // As the other cards' field commands: the refusal was told where the call failed,
                // and the action puts the field back (PutBack); the card goes on.
            }
        }

        private ICylinder PutBack(CylinderFieldCancelUpdateMessage message)
        {
            if (Cylinder != null && TextFields.TryGetValue((CylinderField)message.IDField, out var text))
            {
                text.Set(Cylinder, (string)message.DBValue);
            }
            return Show(Cylinder);
        }
    }
}
