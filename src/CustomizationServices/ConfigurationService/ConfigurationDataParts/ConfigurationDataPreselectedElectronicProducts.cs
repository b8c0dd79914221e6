/*
 * Keeps a preselected default electronic product for each of several slots. Each slot is held as
 * an integer ID plus a cached product object that is resolved on demand. Writing an ID empties
 * that slot's cache. Reading the product fetches it through ElectronicProductFinder, which asks
 * the electronic products service obtained from the static ClassFactory, and fetches again when
 * the cached product's ID differs from the stored one. Writing a product object stores only its
 * ID, so the next read goes back to the service. ClassFactory must be assigned before any positive
 * ID is resolved.
 */
#region Using directives ----------------------------------------------

using System.IO.Ports;
using System.Linq;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;

#endregion // Using directives -----------------------------------------

namespace CustomizationServices.ConfigurationService.ConfigurationDataParts
{
    /// <summary>
    /// ServiceConfiguration Data part for default electronic products.
    /// </summary>
    public class ConfigurationDataPreselectedElectronicProducts : Interfaces.Services.ConfigurationService.IConfigurationDataPreselectedElectronicProducts
    {
        #region Class implementation -----------------------------------

        #region Fields --------------------------------------------------

        /// <summary>
        /// The class factory is a public static field to allow 
        /// access from static methods (dependency injection).
        /// </summary>
        public static IClassFactory ClassFactory;

        #endregion Fields -----------------------------------------------

        #region Constructors --------------------------------------------

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ConfigurationDataPreselectedElectronicProducts()
        {

        }

        /// <summary>
        /// Resolved from the service manager on first read and then served from
        /// _ApplicationContextService, so reading it needs ClassFactory to be assigned beforehand.
        /// </summary>
        private Interfaces.Services.ApplicationContext.IApplicationContextService ApplicationContextService
        {
            get
            {
                // Only a null field triggers the lookup, so if the service manager yields null
                // nothing is remembered and the next read asks again.
                if (_ApplicationContextService == null)
                {
                    _ApplicationContextService = ClassFactory.Managers.ServiceManager().
                        GetService<Interfaces.Services.ApplicationContext.IApplicationContextService>();
                }
                return _ApplicationContextService;
            }
        }
        /// <summary>
        /// Backing cache for ApplicationContextService; it starts null and only the getter above
        /// fills it.
        /// </summary>
        private Interfaces.Services.ApplicationContext.IApplicationContextService _ApplicationContextService;

        #endregion Constructors -----------------------------------------

        #region Properties -----------------------------------------------
        #region AAKeyElectronicProduct
        /// <summary>
        /// AAKeyElectronicProduct id default setting.
        /// </summary>
        public int AAKeyElectronicProductID
        {
            get { return _AAKeyElectronicProductID; }

            set
            {
                // Any write here drops the cached product, so the product getter cannot hand back
                // an object that belongs to the previous ID; e.g. changing 5 to 7 makes the next
                // AAKeyElectronicProduct read call ElectronicProductFinder(7).
                _AAKeyElectronicProductID = value;
                // Cleared even when the new ID equals the old one, so assigning the same ID again
                // still forces a fresh lookup on the next read.
                _AAKeyElectronicProduct = null;
            }
        }
        /// <summary>
        /// Defaults to 0, which ElectronicProductFinder treats as no selection and answers with
        /// null.
        /// </summary>
        private int _AAKeyElectronicProductID;

        /// <summary>
        /// AAKeyElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct AAKeyElectronicProduct
        {
            // Resolves lazily: an empty cache or an ID mismatch leads to a lookup, otherwise the
            // cached object is returned without touching the service.
            get
            {
                if (_AAKeyElectronicProduct == null)
                {
                    // With ID 0 the finder returns null and the cache stays null, so every later
                    // read repeats this cheap check; with a positive ID whose lookup yields null,
                    // every read queries the service again.
                    _AAKeyElectronicProduct = ElectronicProductFinder(AAKeyElectronicProductID);
                }
                else if (_AAKeyElectronicProduct.ID != AAKeyElectronicProductID)
                {
                    // Reached when the cached product's own ID no longer equals the stored ID; the
                    // cached object is replaced by a fresh lookup rather than changed in place.
                    _AAKeyElectronicProduct = ElectronicProductFinder(AAKeyElectronicProductID);
                }
                return _AAKeyElectronicProduct;
            }
            // Stores only the ID of the given product, not the object itself, so the next read
            // returns whatever the service yields for that ID.
            set
            {
                // Resetting to 0 first means a null value leaves the slot cleared; this write and
                // the one below both empty the cache through the ID setter.
                AAKeyElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                // Example: assigning a product whose ID is 42 leaves AAKeyElectronicProductID at
                // 42 with an empty cache, so the next read calls ElectronicProductFinder(42).
                AAKeyElectronicProductID = value.ID;
            }
        }
        /// <summary>
        /// Cache for the resolved product; it is reused only while its ID matches
        /// _AAKeyElectronicProductID.
        /// </summary>
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _AAKeyElectronicProduct;
        #endregion AAKeyElectronicProduct

        #region CLIQGo_KeyElectronicProduct
        /// <summary>
        /// CLIQGo_KeyElectronicProduct id default setting.
        /// </summary>
        public int CLIQGo_KeyElectronicProductID
        {
            get { return _CLIQGo_KeyElectronicProductID; }

            set
            {
                // Same invalidation rule as the other ID setters: every write, even of an
                // unchanged value, empties _CLIQGo_KeyElectronicProduct.
                _CLIQGo_KeyElectronicProductID = value;
                _CLIQGo_KeyElectronicProduct = null;
            }
        }
        /// <summary>
        /// Default 0 means the slot starts unselected and its product getter returns null.
        /// </summary>
        private int _CLIQGo_KeyElectronicProductID;

        /// <summary>
        /// CLIQGo_KeyElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct CLIQGo_KeyElectronicProduct
        {
            get
            {
                // Same lazy lookup as the other product getters: fetch when the cache is empty or
                // holds a product for a different ID.
                if (_CLIQGo_KeyElectronicProduct == null)
                {
                    _CLIQGo_KeyElectronicProduct = ElectronicProductFinder(CLIQGo_KeyElectronicProductID);
                }
                else if (_CLIQGo_KeyElectronicProduct.ID != CLIQGo_KeyElectronicProductID)
                {
                    _CLIQGo_KeyElectronicProduct = ElectronicProductFinder(CLIQGo_KeyElectronicProductID);
                }
                return _CLIQGo_KeyElectronicProduct;
            }
            set
            {
                CLIQGo_KeyElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                // A product carrying ID 0 or a negative ID is stored as given, and the getter then
                // returns null because the finder rejects IDs at or below 0.
                CLIQGo_KeyElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _CLIQGo_KeyElectronicProduct;
        #endregion CLIQGo_KeyElectronicProduct

        #region CLIQGo_KeyBLEElectronicProduct
        /// <summary>
        /// CLIQGo_KeyBLEElectronicProduct id default setting.
        /// </summary>
        public int CLIQGo_KeyBLEElectronicProductID
        {
            get { return _CLIQGo_KeyBLEElectronicProductID; }

            set
            {
                // Writing 0 here is the way to clear the slot by ID; the next product read then
                // returns null without calling the service.
                _CLIQGo_KeyBLEElectronicProductID = value;
                _CLIQGo_KeyBLEElectronicProduct = null;
            }
        }
        private int _CLIQGo_KeyBLEElectronicProductID;

        /// <summary>
        /// CLIQGo_KeyBLEElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct CLIQGo_KeyBLEElectronicProduct
        {
            get
            {
                if (_CLIQGo_KeyBLEElectronicProduct == null)
                {
                    // The finder result, possibly null, is kept as the cache; a null result is
                    // fetched again on the next read.
                    _CLIQGo_KeyBLEElectronicProduct = ElectronicProductFinder(CLIQGo_KeyBLEElectronicProductID);
                }
                else if (_CLIQGo_KeyBLEElectronicProduct.ID != CLIQGo_KeyBLEElectronicProductID)
                {
                    _CLIQGo_KeyBLEElectronicProduct = ElectronicProductFinder(CLIQGo_KeyBLEElectronicProductID);
                }
                return _CLIQGo_KeyBLEElectronicProduct;
            }
            set
            {
                // Example: assigning null after ID 9 was set leaves the ID at 0 and the cache
                // empty, so the product getter returns null.
                CLIQGo_KeyBLEElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                CLIQGo_KeyBLEElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _CLIQGo_KeyBLEElectronicProduct;
        #endregion CLIQGo_KeyBLEElectronicProduct

        #region CLIQGo_CylinderElectronicProduct
        /// <summary>
        /// CLIQGo_CylinderElectronicProduct id default setting.
        /// </summary>
        public int CLIQGo_CylinderElectronicProductID
        {
            get { return _CLIQGo_CylinderElectronicProductID; }

            set
            {
                // Dropping the cached product here keeps the ID and the cached object consistent;
                // without it the getter's ID comparison would be the only guard.
                _CLIQGo_CylinderElectronicProductID = value;
                _CLIQGo_CylinderElectronicProduct = null;
            }
        }
        private int _CLIQGo_CylinderElectronicProductID;

        /// <summary>
        /// CLIQGo_CylinderElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct CLIQGo_CylinderElectronicProduct
        {
            get
            {
                if (_CLIQGo_CylinderElectronicProduct == null)
                {
                    // Each product slot resolves through the same private finder, so all of them
                    // share its rule that IDs at or below 0 give null.
                    _CLIQGo_CylinderElectronicProduct = ElectronicProductFinder(CLIQGo_CylinderElectronicProductID);
                }
                else if (_CLIQGo_CylinderElectronicProduct.ID != CLIQGo_CylinderElectronicProductID)
                {
                    _CLIQGo_CylinderElectronicProduct = ElectronicProductFinder(CLIQGo_CylinderElectronicProductID);
                }
                return _CLIQGo_CylinderElectronicProduct;
            }
            set
            {
                // Zeroing first makes the setter give the same result as writing the ID property
                // directly with 0 whenever null is passed.
                CLIQGo_CylinderElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                CLIQGo_CylinderElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _CLIQGo_CylinderElectronicProduct;
        #endregion CLIQGo_CylinderElectronicProduct

        #region DynamicKeyElectronicProduct
        /// <summary>
        /// DynamicKeyElectronicProduct id default setting.
        /// </summary>
        public int DynamicKeyElectronicProductID
        {
            get { return _DynamicKeyElectronicProductID; }

            set
            {
                // Setting this ID and then reading DynamicKeyElectronicProduct costs one service
                // lookup; later reads reuse the cache until the ID is written again.
                _DynamicKeyElectronicProductID = value;
                _DynamicKeyElectronicProduct = null;
            }
        }
        private int _DynamicKeyElectronicProductID;

        /// <summary>
        /// DynamicKeyElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct DynamicKeyElectronicProduct
        {
            get
            {
                if (_DynamicKeyElectronicProduct == null)
                {
                    // The first read after construction lands here, because every cache field
                    // starts null.
                    _DynamicKeyElectronicProduct = ElectronicProductFinder(DynamicKeyElectronicProductID);
                }
                else if (_DynamicKeyElectronicProduct.ID != DynamicKeyElectronicProductID)
                {
                    _DynamicKeyElectronicProduct = ElectronicProductFinder(DynamicKeyElectronicProductID);
                }
                return _DynamicKeyElectronicProduct;
            }
            set
            {
                DynamicKeyElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                // The passed object is not kept, so a product instance set here and the one
                // returned by the next read may be different objects with the same ID.
                DynamicKeyElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _DynamicKeyElectronicProduct;
        #endregion DynamicKeyElectronicProduct

        #region NormalKeyElectronicProduct
        /// <summary>
        /// NormalKeyElectronicProduct id default setting.
        /// </summary>
        public int NormalKeyElectronicProductID
        {
            get { return _NormalKeyElectronicProductID; }

            set
            {
                // Example: writing 15 and then 15 again causes two cache clears, and the product
                // read after them performs a single lookup for 15.
                _NormalKeyElectronicProductID = value;
                _NormalKeyElectronicProduct = null;
            }
        }
        private int _NormalKeyElectronicProductID;

        /// <summary>
        /// NormalKeyElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct NormalKeyElectronicProduct
        {
            get
            {
                if (_NormalKeyElectronicProduct == null)
                {
                    // A read that finds ID 0 never reaches the service, so the slot can be read
                    // before ClassFactory is assigned.
                    _NormalKeyElectronicProduct = ElectronicProductFinder(NormalKeyElectronicProductID);
                }
                else if (_NormalKeyElectronicProduct.ID != NormalKeyElectronicProductID)
                {
                    _NormalKeyElectronicProduct = ElectronicProductFinder(NormalKeyElectronicProductID);
                }
                return _NormalKeyElectronicProduct;
            }
            set
            {
                NormalKeyElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                // Writes the ID through the property so the cache clear is applied rather than
                // bypassed.
                NormalKeyElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _NormalKeyElectronicProduct;
        #endregion NormalKeyElectronicProduct

        #region CKeyElectronicProduct
        /// <summary>
        /// CKeyElectronicProduct id default setting.
        /// </summary>
        public int CKeyElectronicProductID
        {
            get { return _CKeyElectronicProductID; }

            set
            {
                // Invalidation follows the same rule as every other slot: the cached product is
                // dropped on each write.
                _CKeyElectronicProductID = value;
                _CKeyElectronicProduct = null;
            }
        }
        private int _CKeyElectronicProductID;

        /// <summary>
        /// CKeyElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct CKeyElectronicProduct
        {
            get
            {
                if (_CKeyElectronicProduct == null)
                {
                    _CKeyElectronicProduct = ElectronicProductFinder(CKeyElectronicProductID);
                }
                else if (_CKeyElectronicProduct.ID != CKeyElectronicProductID)
                {
                    // A mismatch makes the cache follow the stored ID; the ID field is never
                    // changed to match the cached object.
                    _CKeyElectronicProduct = ElectronicProductFinder(CKeyElectronicProductID);
                }
                return _CKeyElectronicProduct;
            }
            set
            {
                CKeyElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                // The ID is read from the given product once, at assignment time, and later
                // changes to that object do not reach this slot.
                CKeyElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _CKeyElectronicProduct;
        #endregion CKeyElectronicProduct

        #region DynamicKeyBLEElectronicProduct
        /// <summary>
        /// DynamicKeyBLEElectronicProduct id default setting.
        /// </summary>
        public int DynamicKeyBLEElectronicProductID
        {
            get { return _DynamicKeyBLEElectronicProductID; }

            set
            {
                // Example: writing 3 clears the cache, the next DynamicKeyBLEElectronicProduct
                // read calls ElectronicProductFinder(3), and the reads after that are served from
                // the cache.
                _DynamicKeyBLEElectronicProductID = value;
                _DynamicKeyBLEElectronicProduct = null;
            }
        }
        private int _DynamicKeyBLEElectronicProductID;

        /// <summary>
        /// DynamicKeyBLEElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct DynamicKeyBLEElectronicProduct
        {
            get
            {
                if (_DynamicKeyBLEElectronicProduct == null)
                {
                    _DynamicKeyBLEElectronicProduct = ElectronicProductFinder(DynamicKeyBLEElectronicProductID);
                }
                else if (_DynamicKeyBLEElectronicProduct.ID != DynamicKeyBLEElectronicProductID)
                {
                    // Replacing the cache here means a stale product is never returned once its ID
                    // differs from DynamicKeyBLEElectronicProductID.
                    _DynamicKeyBLEElectronicProduct = ElectronicProductFinder(DynamicKeyBLEElectronicProductID);
                }
                return _DynamicKeyBLEElectronicProduct;
            }
            set
            {
                DynamicKeyBLEElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                DynamicKeyBLEElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _DynamicKeyBLEElectronicProduct;
        #endregion DynamicKeyBLEElectronicProduct

        #region NormalKeyBLEElectronicProduct
        /// <summary>
        /// NormalKeyBLEElectronicProduct id default setting.
        /// </summary>
        public int NormalKeyBLEElectronicProductID
        {
            get { return _NormalKeyBLEElectronicProductID; }

            set
            {
                // Any int is accepted; values at or below 0 make the slot read as empty.
                _NormalKeyBLEElectronicProductID = value;
                _NormalKeyBLEElectronicProduct = null;
            }
        }
        private int _NormalKeyBLEElectronicProductID;

        /// <summary>
        /// NormalKeyBLEElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct NormalKeyBLEElectronicProduct
        {
            get
            {
                if (_NormalKeyBLEElectronicProduct == null)
                {
                    // A lookup that succeeds here is held until NormalKeyBLEElectronicProductID is
                    // written again.
                    _NormalKeyBLEElectronicProduct = ElectronicProductFinder(NormalKeyBLEElectronicProductID);
                }
                else if (_NormalKeyBLEElectronicProduct.ID != NormalKeyBLEElectronicProductID)
                {
                    _NormalKeyBLEElectronicProduct = ElectronicProductFinder(NormalKeyBLEElectronicProductID);
                }
                return _NormalKeyBLEElectronicProduct;
            }
            set
            {
                // Null and a product with ID 0 end in the same state: ID 0, empty cache, getter
                // returns null.
                NormalKeyBLEElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                NormalKeyBLEElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _NormalKeyBLEElectronicProduct;
        #endregion NormalKeyBLEElectronicProduct

        #region CKeyBLEElectronicProduct
        /// <summary>
        /// CKeyBLEElectronicProduct id default setting.
        /// </summary>
        public int CKeyBLEElectronicProductID
        {
            get { return _CKeyBLEElectronicProductID; }

            set
            {
                // Each write empties the cache, so alternating between two IDs costs one service
                // lookup per switch on the next read.
                _CKeyBLEElectronicProductID = value;
                _CKeyBLEElectronicProduct = null;
            }
        }
        private int _CKeyBLEElectronicProductID;

        /// <summary>
        /// CKeyBLEElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct CKeyBLEElectronicProduct
        {
            get
            {
                if (_CKeyBLEElectronicProduct == null)
                {
                    // When ClassFactory is unassigned, only a positive ID reaching this lookup
                    // depends on it; a zero ID returns before it.
                    _CKeyBLEElectronicProduct = ElectronicProductFinder(CKeyBLEElectronicProductID);
                }
                else if (_CKeyBLEElectronicProduct.ID != CKeyBLEElectronicProductID)
                {
                    _CKeyBLEElectronicProduct = ElectronicProductFinder(CKeyBLEElectronicProductID);
                }
                return _CKeyBLEElectronicProduct;
            }
            set
            {
                CKeyBLEElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                // Example: assigning a product with ID 8 leaves CKeyBLEElectronicProductID at 8
                // and the next read fetches product 8 from the service.
                CKeyBLEElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _CKeyBLEElectronicProduct;
        #endregion CKeyBLEElectronicProduct

        #region CylinderElectronicProduct
        /// <summary>
        /// CylinderElectronicProduct id default setting.
        /// </summary>
        public int CylinderElectronicProductID
        {
            get { return _CylinderElectronicProductID; }

            set
            {
                _CylinderElectronicProductID = value;
                // The cached product is dropped so the next CylinderElectronicProduct read matches
                // the new ID.
                _CylinderElectronicProduct = null;
            }
        }
        private int _CylinderElectronicProductID;

        /// <summary>
        /// CylinderElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct CylinderElectronicProduct
        {
            get
            {
                if (_CylinderElectronicProduct == null)
                {
                    // A read with no cache and ID 0 returns null without calling the service.
                    _CylinderElectronicProduct = ElectronicProductFinder(CylinderElectronicProductID);
                }
                else if (_CylinderElectronicProduct.ID != CylinderElectronicProductID)
                {
                    _CylinderElectronicProduct = ElectronicProductFinder(CylinderElectronicProductID);
                }
                return _CylinderElectronicProduct;
            }
            set
            {
                CylinderElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                // Only the product's ID reaches this slot; the object itself is neither kept nor
                // compared.
                CylinderElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _CylinderElectronicProduct;
        #endregion CylinderElectronicProduct

        #region WallPDElectronicProduct
        /// <summary>
        /// WallPDElectronicProduct id default setting.
        /// </summary>
        public int WallPDElectronicProductID
        {
            get { return _WallPDElectronicProductID; }

            set
            {
                // Example: writing 21 after 20 empties the cache, so the next
                // WallPDElectronicProduct read asks the service for 21.
                _WallPDElectronicProductID = value;
                _WallPDElectronicProduct = null;
            }
        }
        private int _WallPDElectronicProductID;

        /// <summary>
        /// WallPDElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct WallPDElectronicProduct
        {
            get
            {
                if (_WallPDElectronicProduct == null)
                {
                    _WallPDElectronicProduct = ElectronicProductFinder(WallPDElectronicProductID);
                }
                else if (_WallPDElectronicProduct.ID != WallPDElectronicProductID)
                {
                    // A mismatch between the cached product's ID and WallPDElectronicProductID
                    // triggers a fresh lookup.
                    _WallPDElectronicProduct = ElectronicProductFinder(WallPDElectronicProductID);
                }
                return _WallPDElectronicProduct;
            }
            set
            {
                WallPDElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                WallPDElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _WallPDElectronicProduct;
        #endregion WallPDElectronicProduct

        #region MobilePDElectronicProduct
        /// <summary>
        /// MobilePDElectronicProduct id default setting.
        /// </summary>
        public int MobilePDElectronicProductID
        {
            get { return _MobilePDElectronicProductID; }

            set
            {
                // The last slot follows the same rule: every ID write clears the cached product.
                _MobilePDElectronicProductID = value;
                _MobilePDElectronicProduct = null;
            }
        }
        private int _MobilePDElectronicProductID;

        /// <summary>
        /// MobilePDElectronicProduct default setting.
        /// </summary>
        public Interfaces.Entities.ElectronicProducts.IElectronicProduct MobilePDElectronicProduct
        {
            get
            {
                if (_MobilePDElectronicProduct == null)
                {
                    // A null result for a positive ID is not remembered, so each read repeats the
                    // service call until it returns a product.
                    _MobilePDElectronicProduct = ElectronicProductFinder(MobilePDElectronicProductID);
                }
                else if (_MobilePDElectronicProduct.ID != MobilePDElectronicProductID)
                {
                    _MobilePDElectronicProduct = ElectronicProductFinder(MobilePDElectronicProductID);
                }
                return _MobilePDElectronicProduct;
            }
            set
            {
                MobilePDElectronicProductID = 0;
                if (value == null)
                {
                    return;
                }
                // Example: assigning a product with ID 11 leaves MobilePDElectronicProductID at 11
                // with an empty cache.
                MobilePDElectronicProductID = value.ID;
            }
        }
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct _MobilePDElectronicProduct;
        #endregion MobilePDElectronicProduct

        #region RecordVersion
        /// <summary>
        /// Record version.
        /// </summary>
        public int RecordVersion
        {
            get { return _RecordVersion; }

            // Stored value with no validation; it does not touch any product slot or cache.
            set { _RecordVersion = value; }
        }
        private int _RecordVersion;
        #endregion RecordVersion
        #endregion Properties --------------------------------------------

        #region Methods -------------------------------------------------
        /// <summary>
        /// Finds an electronic product by ID. If the id is not positive, null is returned.
        /// </summary>
        /// <remarks>
        /// The method uses the ElectronicProductsService.
        /// </remarks>
        /// <param name="id">The electronic product id.</param>
        /// <returns>An electronic product with matching id or null if not found.</returns> 
        private Interfaces.Entities.ElectronicProducts.IElectronicProduct ElectronicProductFinder(int id)
        {
            // IDs of 0 or below return null before ClassFactory is touched, so unset slots can be
            // read even while ClassFactory is unassigned; e.g. both -3 and 0 give null.
            if (id <= 0)
            {
                return null;
            }

            // The service is fetched through ClassFactory on each call and not kept here; its
            // GetElectronicProductByID result, null included, goes back unchanged to the calling
            // getter, which caches it.
            return ClassFactory.Managers.ServiceManager().GetService<Interfaces.Services.IElectronicProductsService>().GetElectronicProductByID(id);
        }
        #endregion Methods ----------------------------------------------
        #endregion Class implementation --------------------------------
    }
}
