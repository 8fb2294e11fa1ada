/*
 * Pairs a name with an item; both are set by the constructor and fixed afterwards.
 */
namespace Ixledor.Common.BusinessObjects.Workspace
{
    public class ObjectAndName<TItem>
    {
        public ObjectAndName(string name, TItem item)
        {
            Name = name;
            Item = item;
        }

        public string Name { get; private set; }
        public TItem Item { get; private set; }
    }
}
