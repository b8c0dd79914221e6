/*
 * Adds a collection of selected items and one IAAKey to AuthorizableCmdParams, both as plain
 * auto-properties.
 */
using System.Collections.ObjectModel;
using Interfaces.Entities.General;

namespace Commands.CmdParameters.Programming
{
    public class CmdParamsShowCLIQExpressKeyProgrammingCard : AuthorizableCmdParams
    {
        public ObservableCollection<object> SelectedItems { get; set; }

        public IAAKey SelectedItem { get; set; }
    }
}
