/*
 * Groups the event interface's GUID, a handler delegate and a dispatch id into one value.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    using System;

    /// <summary>
    /// Being a struct, each copy is separate, so setting a property on a copy leaves others
    /// unchanged.
    /// </summary>
    internal struct ComWrapEvent
    {
        public ComWrapEvent(Guid eventInterfaceGuid, Delegate comHandler, int dispId)
        {
            this.EventInterfaceGuid = eventInterfaceGuid;
            this.ComHandler = comHandler;
            this.DispId = dispId;
        }

        #region Properties

        public Delegate ComHandler { get; set; }

        public Int32 DispId { get; set; }

        public Guid EventInterfaceGuid { get; set; }

        #endregion
    }
}
