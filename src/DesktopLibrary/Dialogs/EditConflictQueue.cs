using System.Collections.Generic;
using Interfaces.UI.EditConflict;

namespace DesktopLibrary.Dialogs
{
  /// <summary>
  /// The edit conflicts waiting to be shown, first in first out.
  /// </summary>
  public class EditConflictQueue : IEditConflictQueue
  {
    readonly Queue<IEditConflictItem> _Items = new Queue<IEditConflictItem>();

    public int Count
    {
      get { return _Items.Count; }
    }

    public void Clear()
    {
      _Items.Clear();
    }

    public void Enqueue(IEditConflictItem item)
    {
      _Items.Enqueue(item);
    }

    public IEditConflictItem Dequeue()
    {
      return _Items.Dequeue();
    }
  }
}
