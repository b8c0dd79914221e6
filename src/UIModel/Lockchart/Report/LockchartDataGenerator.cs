/*
 * Builds a ChartReport by downloading the keys of the default group, then all cylinders, then the
 * access matrix, each in pages of DownloadPageSize. Keys and cylinders must be loaded first,
 * because access entries are resolved against dictionaries built from those lists. The access
 * matrix is fetched as a grid of fragments, one per key page and cylinder page. Each authorization
 * becomes a ChartAccess with global key and cylinder order numbers and is filed into a report page
 * covering CylindersHorizontalViewSize cylinders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.General;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Optional;
using Optional.Linq;
using OnlineSOs;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Messages.Accesses;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;

namespace UIModel.Lockchart.Report
{
    public class LockchartDataGenerator
    {
        /// <summary>
        /// Page size for every download request, also used to turn a position within a fragment
        /// into a global order number.
        /// </summary>
        private const int DownloadPageSize = 100;

        /// <summary>
        /// Number of cylinder columns per access page of the report.
        /// </summary>
        private const int CylindersHorizontalViewSize = 24;

        /// <summary>
        /// Group id used both to filter the keys and to request access fragments.
        /// </summary>
        private const int DefaultSupportedGroup = 1;

        private readonly ISystem _system;

        private readonly IElectronicKeysTransceiverDispatcher _keysTransceiverDispatcher;

        private readonly ICylindersTransceiverDispatcher _cylindersTransceiverDispatcher;

        private readonly IKeyAccessesTransceiverDispatcher _keyAccessesTransceiverDispatcher;

        private readonly IReseller _reseller;

        public LockchartDataGenerator(
            ISystem system,
            IReseller reseller,
            IElectronicKeysTransceiverDispatcher keysTransceiverDispatcher,
            ICylindersTransceiverDispatcher cylindersTransceiverDispatcher,
            IKeyAccessesTransceiverDispatcher keyAccessesTransceiverDispatcher)
        {
            _system = system;
            _keysTransceiverDispatcher = keysTransceiverDispatcher;
            _cylindersTransceiverDispatcher = cylindersTransceiverDispatcher;
            _keyAccessesTransceiverDispatcher = keyAccessesTransceiverDispatcher;
            _reseller = reseller;
        }

        public ChartReport Generate()
        {
            var reportData = new ChartReport
            {
                System = _system.SystemNo,
                Customer = GetCustomer(),
                Reseller = _reseller.DisplayName
            };

            // Order matters: AddAccesses builds lookups from Keys and Cylinders, so both must be
            // complete first.
            AddKeys(reportData);
            AddCylinders(reportData);
            AddAccesses(reportData);

            return reportData;
        }

        private string GetCustomer()
        {
            // Falls back to "-" when there is no customer or its display name is empty or
            // whitespace.
            return _system.Customer.Select(c => c.DisplayName).Where(c => !string.IsNullOrWhiteSpace(c)).ValueOr("-");
        }

        private void AddCylinders(ChartReport reportData)
        {
            AddElements(
                reportData,
                (int pageIndex) => _cylindersTransceiverDispatcher.GetCylindersRangeBySystem(_system, PageIndex.From(pageIndex), DownloadPageSize, null, Option.None<string>()),
                AddCylinders);
        }

        private void AddKeys(ChartReport reportData)
        {
            AddElements(
                reportData,
                (int pageIndex) => _keysTransceiverDispatcher.GetElectronicKeysRangeBySystem(
                    new KeysArrangement
                    {
                        GroupsIds = new List<int> { DefaultSupportedGroup },
                        IncludeOrExcludeGroups = Inclusion.Include
                    },
                    PageIndex.From(pageIndex),
                    DownloadPageSize,
                    _system),
                AddKeys);
        }

        private static void AddElements<T>(ChartReport reportData, GetElements<T> getElements, Action<ChartReport, IEnumerable<T>> addElements)
        {
            // Page 0 is fetched first because its Total decides how many more pages to request;
            // for example, a Total of 250 gives a last index of 2, so pages 1 and 2 follow.
            var initialKeys = getElements(0);
            addElements(reportData, initialKeys.Elements);

            for (int page = 1; page <= GetLastIndex(initialKeys.Total); page++)
            {
                var elements = getElements(page);
                addElements(reportData, elements.Elements);
            }
        }

        private void AddAccesses(ChartReport reportData)
        {
            // ToDictionary throws on a repeated Id, and the indexers below throw if an
            // authorization names a key or cylinder that was not loaded earlier.
            var keyDictionary = reportData.Keys.ToDictionary(k => k.Id);
            var cylindersDictionary = reportData.Cylinders.ToDictionary(c => c.Id);

            // ElementCount drives the key pages and CylinderCount the cylinder pages, so every key
            // page is paired with every cylinder page.
            var size = _keyAccessesTransceiverDispatcher.GetLockchartTotalItems(_reseller.ID, _system.ID);
            for (var keyPageIndex = 0; keyPageIndex <= GetLastIndex(size.ElementCount); keyPageIndex++)
            {
                for (var cylinderPageIndex = 0; cylinderPageIndex <= GetLastIndex(size.CylinderCount); cylinderPageIndex++)
                {
                    var accessesFragment = GetAccesses(keyPageIndex, cylinderPageIndex);

                    // Maps each id to its position within this fragment, which becomes part of the
                    // global order number.
                    var keyAccessMap = accessesFragment
                        .Keys
                        .Select((k, i) => (Key: k, Index: i))
                        .ToDictionary(ki => ki.Key.Id);

                    var cylinderAccessMap = accessesFragment
                        .Cylinders
                        .Select((c, i) => (Cylinder: c, Index: i))
                        .ToDictionary(ci => ci.Cylinder.Id);

                    foreach (var access in accessesFragment.Authorizations)
                    {
                        // Order ids add the page start to the position in the fragment; for
                        // example, key page 1 at position 5 gives 1 * 100 + 5 = 105.
                        AddAccess(reportData, new ChartAccess
                        {
                            AccessSideA = access.SideA,
                            AccessSideB = access.SideB,
                            Key = keyDictionary[access.ElementId],
                            Cylinder = cylindersDictionary[access.CylinderId],
                            KeyOrderId = keyPageIndex * DownloadPageSize + keyAccessMap[access.ElementId].Index,
                            CylinderOrderId = cylinderPageIndex * DownloadPageSize + cylinderAccessMap[access.CylinderId].Index
                        });
                    }
                }
            }
        }

        private static int GetLastIndex(int totalItems)
        {
            // Zero-based index of the last page, never negative: 0 or 100 items give 0, and 101
            // items give 1.
            return Math.Max(totalItems - 1, 0) / DownloadPageSize;
        }

        private static void AddAccess(ChartReport reportData, ChartAccess access)
        {
            // For example, CylinderOrderId 105 goes to page 105 / 24 = 4. Any missing pages up to
            // that index are appended empty first, so the indexer below is in range.
            var pageIndex = access.CylinderOrderId / CylindersHorizontalViewSize;
            while (reportData.Accesses.Count <= pageIndex)
            {
                reportData.Accesses.Add(new AccessPage());
            }

            reportData.Accesses[pageIndex].Accesses.Add(access);
        }

        private LockchartFragmentSo GetAccesses(int keyPageIndex, int cylinderPageIndex)
        {
            // Skip and Take use the same page indexes as the order ids, so positions in the
            // returned lists line up with them.
            return _keyAccessesTransceiverDispatcher.GetLockchartFragment(
                _reseller.ID,
                _system.ID,
                DefaultSupportedGroup,
                new DataSizeSo { Skip = keyPageIndex * DownloadPageSize, Take = DownloadPageSize },
                new DataSizeSo { Skip = cylinderPageIndex * DownloadPageSize, Take = DownloadPageSize });
        }

        private static void AddKeys(ChartReport reportData, IEnumerable<IElectronicKey> keys)
        {
            foreach (var key in keys)
            {
                // Highlighted is computed before the add, from the number of keys already in the
                // report across all pages, so the first key is plain, the second highlighted, and
                // so on.
                reportData.Keys.Add(new ChartKey
                {
                    Id = key.ID,
                    Name = key.Name,
                    Marking = key.Marking,
                    HasBluetooth = key.ForCLIQConnect,
                    Highlighted = reportData.Keys.Count % 2 == 1
                });
            }
        }

        private static void AddCylinders(ChartReport reportData, IEnumerable<ICylinder> cylinders)
        {
            foreach (var cylinder in cylinders)
            {
                // Null text fields become empty strings; a double electronic cylinder is typed
                // Double, and any other is typed Single.
                reportData.Cylinders.Add(new ChartCylinder
                {
                    Id = cylinder.ID,
                    Name = cylinder.Name ?? string.Empty,
                    Marking = cylinder.Marking ?? string.Empty,
                    Type = cylinder.IsDoubleElectronic ? CylinderType.Double : CylinderType.Single,
                    Model = cylinder.Model ?? string.Empty,
                    Location = cylinder.Location ?? string.Empty,
                    Length = FormatLength(cylinder)
                });
            }
        }

        private static bool HasLength(ICylinderSide side)
        {
            // Mechatronic sides are left out of the length text even when they have a length set.
            return side.SideType != Types.Entities.Systems.CylinderSideType.Mechatronic && !string.IsNullOrEmpty(side.Length);
        }

        /// <summary>
        /// Fetches one page by index; the result carries that page's Elements and the overall
        /// Total.
        /// </summary>
        private delegate RangeInformation<T> GetElements<T>(int pageIndex);

        /// <summary>
        /// Comma only when both sides have a length; otherwise only the lengths of sides that
        /// have one are concatenated, which gives the one present value.
        /// </summary>
        private static string FormatLength(ICylinder cylinder)
        {
            // For example, A "30" and B "35" give "30, 35".
            if (HasLength(cylinder.ASide) && HasLength(cylinder.BSide))
            {
                return $"{cylinder.ASide.Length}, {cylinder.BSide.Length}";
            }

            // When neither side has a length this yields an empty string; for example, A "30" with
            // a mechatronic B yields "30".
            return $"{(HasLength(cylinder.ASide) ? cylinder.ASide.Length : string.Empty)}{(HasLength(cylinder.BSide) ? cylinder.BSide.Length : string.Empty)}";
        }
    }
}
