using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Types;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Reports.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Reports.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Reports.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Reports.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Base for dashboard report managers: fills daily, monthly or yearly gaps in grouped series,
    /// numbers rows and reduces two counts to one rounded ratio.
    /// </summary>
    public abstract class BaseDashboardManager : BaseBusinessObjectManager<IBaseDashboard, BaseDashboard, IBaseDashboardSelectDto>, IBaseDashboardManager
    {
        protected BaseDashboardManager() : this(new BaseDashboardDao() , new BaseDashboardAdaptor()) { }
        protected BaseDashboardManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new BaseDashboardDao(dataProxy), new BaseDashboardAdaptor(), managerOptionMode) { }
        protected BaseDashboardManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new BaseDashboardDao(dataProxy), new BaseDashboardAdaptor(), managerOptionMode, userProxy) { }
        protected BaseDashboardManager(IBaseDashboardDao dao, IAdaptor<IBaseDashboard, IBaseDashboardSelectDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy) { }

        protected ICollection<IBaseDashboard> ForEach(ICollection<IBaseDashboard> items, Action<IBaseDashboard> postAction = null)
        {
            if (postAction == null) throw new ArgumentNullException(nameof(postAction));
            foreach (var item in items)
                postAction(item);
            return items;
        }
        protected ICollection<IBaseDashboard> InterpolateBy<TGroup>(ICollection<IBaseDashboard> items, Func<IBaseDashboard, TGroup> groupping, Action<IBaseDashboard, TGroup> postAction, Func<DateTime, DateTime> increment)
        {
            var results = new List<IBaseDashboard>();
            // The range comes from the first and last item; a single item is a range of one slot.
            if (items.Count > 0)
            {
                // The range runs from the first to the last item in collection order, so items are
                // expected to be sorted by date already.
                var start = items.First();
                var end = items.Last();
                if (start.Date != null && end.Date != null)
                {
                    var rangeDates = new RangeDates(start.Date, end.Date);
                    // One slot per step of the increment: a day, a month or a year.
                    var dates = rangeDates.SplitBy(increment);
                    // Every group is expanded over the same overall range, so a group with data
                    // only in March still gets a row for every slot from start to end.
                    foreach (var grouping in items.GroupBy(groupping))
                    {
                        foreach (var date in dates)
                        {
                            // Matching is by Year and Month only, so when a group has two items in
                            // one month only the first is kept and the rest are dropped.
                            var item = grouping.FirstOrDefault(i => i.Year == date.Year && i.Month == date.Month);
                            if (item == null)
                            {
                                // A filler row carries only Year and Month; its counts, Id and
                                // group fields stay unset until postAction fills them in.
                                item = new BaseDashboard
                                {
                                    Year = date.Year,
                                    Month = date.Month,
                                };
                            }
                            // postAction gets the group key so it can stamp grouping fields on
                            // filler rows, which have none of their own.
                            if (postAction != null)
                                postAction(item, grouping.Key);
                            results.Add(item);
                        }
                    }
                }
                else
                {
                    // Without a first and last date there is no range to fill, so the rows are
                    // passed through as they are.
                    results.AddRange(items);
                }
            }
            return results;
        }
        protected ICollection<IBaseDashboard> InterpolateByDays<TGroup>(ICollection<IBaseDashboard> items, Func<IBaseDashboard, TGroup> groupping, Action<IBaseDashboard, TGroup> postAction) =>
            InterpolateBy(items, groupping, postAction, d => d.AddDays(1));
        protected ICollection<IBaseDashboard> InterpolateByMonths<TGroup>(ICollection<IBaseDashboard> items, Func<IBaseDashboard, TGroup> groupping, Action<IBaseDashboard, TGroup> postAction) =>
            InterpolateBy(items, groupping, postAction, d => d.AddMonths(1));
        protected ICollection<IBaseDashboard> InterpolateByYears<TGroup>(ICollection<IBaseDashboard> items, Func<IBaseDashboard, TGroup> groupping, Action<IBaseDashboard, TGroup> postAction) =>
            InterpolateBy(items, groupping, postAction, d => d.AddYears(1));
        protected IBaseDashboard NormaliseToRoundedFraction(IBaseDashboard item)
        {
            // A zero Count2 has no ratio, so the item is left as it is.
            if (item.Count1 == null || item.Count2 == null || item.Count2 == 0) return item;
            // Example: Count1 7 and Count2 2 gives 3.5, which Math.Round turns into 4 because it
            // rounds halves to the nearest even number; 5/2 becomes 2.
            item.Count1 = (int) Math.Round((double) item.Count1.Value / item.Count2.Value);
            // Count2 becomes 1 so that Count1/Count2 still reads as the same ratio afterwards.
            item.Count2 = 1;
            return item;
        }
        protected ICollection<IBaseDashboard> Numerate(ICollection<IBaseDashboard> items, Action<IBaseDashboard> postAction = null)
        {
            // Ids start at 1 and follow the collection's enumeration order, overwriting any
            // existing Id.
            var index = 1;
            foreach (var item in items)
            {
                item.Id = index++;
                if (postAction != null)
                    postAction(item);
            }
            return items;
        }
    }
}
