/*
 * Builds a lookup from StyleType values to cell styles held in the running WPF application's
 * resources. The constructor asks the class factory for an empty collection, then
 * RegisterAllStyles fills it by resource key. All resource lookups therefore run once, while the
 * service is created, and GetStyle afterwards only reads from that collection.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Types.Services.Customization.Styles;

namespace StyleService
{
    public class CellStyleService : ICellStyleService
    {
        /// <summary>
        /// Created by the factory in the constructor and not replaced anywhere in this class;
        /// StyleCollection and GetStyle both read this same instance.
        /// </summary>
        private IStyleCollection _CellStyleCollection;
        private IClassFactory _ClassFactory;


        public CellStyleService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            // Must run before RegisterAllStyles, which reaches this field through the
            // StyleCollection property; with the two lines swapped the property would return null
            // and the first registration would throw a NullReferenceException.
            _CellStyleCollection = _ClassFactory.Services.Customization.GenerateCellStyleCollection();
            RegisterAllStyles();
        }


        private IClassFactory ClassFatory
        {
            get { return _ClassFactory; }
        }


        public IStyleCollection StyleCollection
        {
            get { return _CellStyleCollection; }
        }


        /// <summary>
        /// Passes straight to the collection, which decides what happens when the key is missing or
        /// T does not match the stored object; with the StyleCollection class shown, that is a
        /// StyleNotFoundException or an InvalidCastException at the cast.
        /// </summary>
        public T GetStyle<T>(StyleType style)
        {
            return _CellStyleCollection.GetStyle<T>(style);
        }


        /// <summary>
        /// Public, so it can be called again, but each key here would then be added a second time;
        /// the StyleCollection class shown rejects that with StyleAlreadyRegisteredException on the
        /// first line, and the remaining lines do not run.
        /// </summary>
        public void RegisterAllStyles()
        {
            // FindResource throws when a key is absent from the application's resources and needs
            // Application.Current, which is null outside a WPF application, so the service can
            // only be built after the application and its resource dictionaries are loaded.
            StyleCollection.RegisterStyle(StyleType.HolderListSatic, System.Windows.Application.Current.FindResource("KeyHolderListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.KeyListSatic, System.Windows.Application.Current.FindResource("KeyListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.CylinderListSatic, System.Windows.Application.Current.FindResource("CylinderListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.UserListSatic, System.Windows.Application.Current.FindResource("UserListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.SystemListSatic, System.Windows.Application.Current.FindResource("SystemListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.OverdueKeyListSatic, System.Windows.Application.Current.FindResource("OverdueKeyListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.DailyWorkKeyListSatic, System.Windows.Application.Current.FindResource("DailyWorkKeyListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.DailyWorkKeyListSatic_Dark, System.Windows.Application.Current.FindResource("DailyWorkKeyListStaticCellStyle_Dark"));
            StyleCollection.RegisterStyle(StyleType.DownloaderListSatic, System.Windows.Application.Current.FindResource("DownloaderListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.BootloaderListSatic, System.Windows.Application.Current.FindResource("BootloaderListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.CKeyListSatic, System.Windows.Application.Current.FindResource("CKeyListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.PDListSatic, System.Windows.Application.Current.FindResource("PDListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.FirmwareListSatic, System.Windows.Application.Current.FindResource("FirmwareListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.AdminToolListSatic, System.Windows.Application.Current.FindResource("AdminToolListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.ElectronicProductListSatic, System.Windows.Application.Current.FindResource("ElectronicProductListStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.LockChartCylinderSatic, System.Windows.Application.Current.FindResource("LockChartCylinderStaticCellStyle"));
            StyleCollection.RegisterStyle(StyleType.LockChartKeySatic, System.Windows.Application.Current.FindResource("LockChartKeyStaticCellStyle"));
        }
    }
}
