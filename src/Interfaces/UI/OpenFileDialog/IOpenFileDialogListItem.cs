/*
 * A read-only file dialog row: the underlying object, name, type, size as text, and its creation
 * and modification times.
 */
using System;

namespace Interfaces.UI.OpenFileDialog
{
    public interface IOpenFileDialogListItem
    {
        object Item { get; }

        DateTime DateModified { get; }

        string Type { get; }

        string Name { get; }

        string Size { get; }

        DateTime DateCreated { get; }
    }
}
