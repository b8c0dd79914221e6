/*
 * Parameters for creating a remote PD list item: the system context plus the selected item as an
 * untyped object.
 */
using Interfaces.Services;
using System;

namespace Interfaces.Commands
{
    public interface ICmdParamsCreateRemotePDListItem
    {
        ISystemContext SystemContext { get; set; }
        Object SelectedItem { get; set; }
    }
}
