/*
 * Keeps a process-wide tally of object instances for each string id. A caller registers each new
 * instance with AddInstance and later marks it ended with RemoveInstance, passing the same id and
 * Guid. The ended item is kept and stamped with a destroyed time, so GetCurrentData can report
 * created, destroyed and active counts per id from the retained items. All three methods take the
 * same SyncRoot lock, so the counts GetCurrentData reads form one consistent snapshot.
 */
namespace Ixledor.Common.BusinessObjects
{
    using System;
    using System.Collections.Generic;

    public static class ApplicationInstanceCounter
    {
        #region Fields

        /// <summary>
        /// Keyed by id, one entry per AddInstance call; entries are never removed, so the lists
        /// only grow. Every access takes SyncRoot, as finalizers call RemoveInstance on their own
        /// thread.
        /// </summary>
        private static readonly Dictionary<string, List<InstanceItem>> InstanceItems = new Dictionary<string, List<InstanceItem>>();

        private static readonly object SyncRoot = new object();

        #endregion

        #region Methods

        public static void AddInstance(string id, Guid instanceId)
        {
            lock (SyncRoot)
            {
                // An id never seen before yields null, which the add step below uses to decide
                // whether to create a new list.
                var items = InstanceItems.ContainsKey(id) ? InstanceItems[id] : null;

                var currentActive = 0;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        if (item.IsActive)
                        {
                            currentActive++;
                        }
                    }
                }

                // With two or more instances still active under this id, a full collection is forced
                // before adding, so finalizers that call RemoveInstance are queued; they take the
                // lock once this call releases it.
                if (currentActive >= 2)
                {
                    GC.Collect();
                }

                // DestroyedDateTime is left null, so the new item counts as active until
                // RemoveInstance finds its Guid.
                var instanceItem = new InstanceItem { CreatedDateTime = DateTime.Now, InstanceId = instanceId };

                if (items == null)
                {
                    List<InstanceItem> instanceItems = new List<InstanceItem> { instanceItem };
                    // Add cannot collide with an existing key here, because the id was just found
                    // absent while holding the same lock.
                    InstanceItems.Add(id, instanceItems);                
                }
                else
                {
                    items.Add(instanceItem);                
                }
            }
        }

        /// <summary>
        /// Only the first item with a matching Guid is stamped, and unknown ids or Guids are
        /// ignored. If a Guid was added twice under one id, each call stamps the first match again,
        /// so the later copy stays active.
        /// </summary>
        public static void RemoveInstance(string id, Guid instanceId)
        {
            lock (SyncRoot)
            {
                if (!InstanceItems.ContainsKey(id))
                {
                    return;
                }

                foreach (var item in InstanceItems[id])
                {
                    if (item.InstanceId == instanceId)
                    {
                        item.DestroyedDateTime = DateTime.Now;

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Each call builds a new list with one statistic per id. Created always equals active plus
        /// destroyed: three items with one stamped give created 3, active 2 and destroyed 1.
        /// </summary>
        public static List<InstanceStatistic> GetCurrentData()
        {
            lock (SyncRoot)
            {
                List<InstanceStatistic> result = new List<InstanceStatistic>();

                foreach (var pairs in InstanceItems)
                {
                    var created = 0;
                    var active = 0;
                    var destroyed = 0;

                    foreach (var instances in pairs.Value)
                    {
                        if (instances.IsActive)
                        {
                            active++;
                        }
                        else
                        {
                            destroyed++;
                        }

                        created++;
                    }

                    // The arguments follow the constructor order, which is id, created, destroyed,
                    // active; this differs from the order the counters are declared in.
                    InstanceStatistic instanceStatistic = new InstanceStatistic(pairs.Key, created, destroyed, active);
                    result.Add(instanceStatistic);
                }

                return result;
            }
        }

        #endregion
    }
}
