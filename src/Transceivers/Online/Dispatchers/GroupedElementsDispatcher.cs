using System;
using System.Linq;
using OnlineSOs;
using OnlineSOs.Entities;
using Types.General;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// The grouped page reads that the electronic keys and the cylinders share: the service call
    /// runs through the job runner and every element of every group is converted, the group names,
    /// ids and counts kept as the server sent them.
    /// </summary>
    public class GroupedElementsDispatcher
    {
        private readonly WebJobRunner _runner;

        public GroupedElementsDispatcher(WebJobRunner runner)
        {
            _runner = runner;
        }

        /// <summary>
        /// A call the runner gives up on answers an empty page.
        /// </summary>
        public RangeInformation<ElementsGrouping<T>> GetGroupedRange<TSO, T>(Func<RangeInformation<ElementsGrouping<TSO>>> call, Func<TSO, T> convert, JobType jobType)
        {
            return _runner.RunWithTokenRefresh(() => ConvertGroups(call(), convert, new RangeInformation<ElementsGrouping<T>>()),
                new RangeInformation<ElementsGrouping<T>>(), jobType);
        }

        /// <summary>
        /// Besides the groups, the legacy electronic and the mechanical blocks are converted when
        /// the page holds them.
        /// </summary>
        public GroupedCylinderRangeInformation<T> GetGroupedCylinderRange<TSO, T>(Func<GroupedCylinderRangeInformation<TSO>> call, Func<TSO, T> convert, JobType jobType)
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                var reply = call();
                var range = ConvertGroups(reply, convert, new GroupedCylinderRangeInformation<T>());
                range.LegacyElectronic = reply.LegacyElectronic.Map(g => ConvertGrouping(g, convert, new BaseGrouping<T>()));
                range.Mechanical = reply.Mechanical.Map(g => ConvertGrouping(g, convert, new BaseGrouping<T>()));
                return range;
            }, new GroupedCylinderRangeInformation<T>(), jobType);
        }

        private static TRange ConvertGroups<TSO, T, TRange>(RangeInformation<ElementsGrouping<TSO>> reply, Func<TSO, T> convert, TRange range)
            where TRange : RangeInformation<ElementsGrouping<T>>
        {
            range.Total = reply.Total;
            range.TotalFiltered = reply.TotalFiltered;
            range.Elements = reply.Elements.Select(g =>
            {
                var group = ConvertGrouping(g, convert, new ElementsGrouping<T>());
                group.GroupName = g.GroupName;
                group.Id = g.Id;
                return group;
            }).ToList();
            return range;
        }

        private static TGrouping ConvertGrouping<TSO, T, TGrouping>(BaseGrouping<TSO> grouping, Func<TSO, T> convert, TGrouping converted)
            where TGrouping : BaseGrouping<T>
        {
            converted.Elements = grouping.Elements.Select(convert).ToArray();
            converted.TotalCount = grouping.TotalCount;
            converted.TotalFilteredCount = grouping.TotalFilteredCount;
            return converted;
        }
    }
}
