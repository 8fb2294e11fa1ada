/*
 * An immutable per-id snapshot built by ApplicationInstanceCounter.GetCurrentData, in which
 * Created always equals Active plus Destroyed.
 */
namespace Ixledor.Common.BusinessObjects
{
    public class InstanceStatistic
    {
        public InstanceStatistic(string id, int created, int destroyed, int active)
        {
            Id = id;
            Created = created;
            Destroyed = destroyed;
            Active = active;
        }
        
        public string Id { get; }
        public int Created { get;}
        public int Destroyed { get; }
        public int Active { get; }
    }
}
