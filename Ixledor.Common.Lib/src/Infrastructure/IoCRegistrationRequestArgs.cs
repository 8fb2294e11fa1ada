/*
 * Plain property bag for one container registration request: interface type, name, item object and
 * an initialisation-check flag.
 */
using System;

namespace Ixledor.Common.Lib.Infrastructure
{
    public class IoCRegistrationRequestArgs
    {
        public Type InterfaceType { get; set; }
        public string Name { get; set; }
        public object Item { get; set; }
        public bool CheckInitialisation { get; set; }
    }
}
