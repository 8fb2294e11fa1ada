/*
 * Plain record tying settings data for one control, identified by a control type and a Guid, to a
 * user id; this class keeps the data as a string and does not interpret its format.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class VisualSettings : CommonBusinessObject, IVisualSettings
    {
        public VisualControlType ControlType { get; set; }

        public int UserId { get; set; }

        public Guid ControlId { get; set; }

        public string SettingsData { get; set; }
    }
}
