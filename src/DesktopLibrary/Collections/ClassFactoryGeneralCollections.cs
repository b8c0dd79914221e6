/*
 * Creates dispatching observable collections on a UI dispatcher thread: the WPF application's
 * dispatcher when an Application exists, otherwise the calling thread's own dispatcher. Invoke is
 * synchronous, so the list assigned inside the delegate is set before it is returned.
 */
using Interfaces.Collections;
using Interfaces.ClassFactory.General;


namespace DesktopLibrary.Collections
{
    public class ClassFactoryGeneralCollections : IClassFactoryGeneralCollections
    {
        public IDispatchingObservableCollection<T> GenerateDispatchingObservableCollection<T>()
        {
            DispatchingObservableCollectionDesktop<T> list = null;
            if (System.Windows.Application.Current == null)
            {
                // With no Application, CurrentDispatcher belongs to the calling thread, so Invoke
                // runs the delegate inline.
                System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(
                    () => { list = new DispatchingObservableCollectionDesktop<T>(); }
                );                  
            }
            else
            {
                System.Windows.Application.Current.Dispatcher.Invoke(
                    () => { list = new DispatchingObservableCollectionDesktop<T>(); }
                );                  
            }
           
            return list;
        }
    }
}
