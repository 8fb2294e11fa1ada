/*
 * Mediator message carrying one item of type T, fixed after construction, and a settable flag that
 * defaults to true.
 */
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public class GenericNotificationMessage<T> : BaseMediatorMessage
    {
        public GenericNotificationMessage(T item, bool value = true)
        {
            Item = item;
            Value = value;
        }

        public T Item { get; private set; }
        public bool Value { get; set; }
    }
}
