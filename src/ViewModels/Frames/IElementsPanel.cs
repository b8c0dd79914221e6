using System;
using System.Windows.Controls;
using Commands.CmdParameters.Lists.KeyList;
using Interfaces.Commands;
using Optional;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames
{
    /// <summary>
    /// The element side of an elements-with-groups screen: the element list, the card of the
    /// selected element and the create commands, whose parameters take the selected group.
    /// </summary>
    public interface IElementsPanel<TList, TElement> : IDisposable
        where TList : IListViewModel
    {
        TList List { get; }

        Option<TElement> SelectedItem { get; }

        /// <summary>
        /// The card of the selected element, null with no selection.
        /// </summary>
        UserControl Frame { get; }

        ICommandBase CmdCreateRange { get; }

        CmdParamsCreateKeyRange CmdParamsCreateRange { get; }

        CmdParamsCreateNewKey CmdParamsCreateNew { get; }

        void Refresh();
    }
}
