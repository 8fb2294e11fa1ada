/*
 * Stores an event handler without keeping its target alive. It keeps the delegate type and method
 * name, plus weak references to the handler's target and to a separate containing object. Handler
 * rebuilds a delegate from these parts on demand. Equality and hashing rest on the same parts,
 * which lets the mediator service find and drop matching registrations.
 */
using System;
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    internal class MediatorDelegateWeakReference
    {
        private readonly WeakReference _containingObjectReference;
        private readonly Type _delegateType;
        private readonly string _methodName;
        private readonly WeakReference _weakMethodReference;

        internal MediatorDelegateWeakReference(object containingObject, Delegate handler)
        {
            _delegateType = handler.GetType();
            _methodName = handler.Method.Name;
            _weakMethodReference = new WeakReference(handler.Target);
            _containingObjectReference = new WeakReference(containingObject);
        }
        /// <summary>
        /// The entry counts as live only while both the handler's target and the containing object
        /// still exist.
        /// </summary>
        public bool IsAlive => _weakMethodReference.IsAlive && _containingObjectReference != null && _containingObjectReference.IsAlive;
        private object Target => _weakMethodReference.Target;
        public Delegate Handler => !_weakMethodReference.IsAlive ? null : Delegate.CreateDelegate(_delegateType, Target, _methodName);

        public override bool Equals(object obj)
        {
            MediatorDelegateWeakReference reference = obj as MediatorDelegateWeakReference;
            if (reference == null)
            {
                return false;
            }

            return _delegateType == reference._delegateType && Equals(_methodName, reference._methodName) && Equals(Target, reference.Target);
        }
        public override int GetHashCode()
        {
            // Once the target is collected, the hash falls back to the type and method name alone,
            // so it can change over an entry's lifetime.
            int methodHash = _delegateType.GetHashCode() ^ _methodName.GetHashCode();

            if (!_weakMethodReference.IsAlive)
            {
                return methodHash;
            }

            return methodHash ^ Target.GetHashCode();
        }
    }
}
