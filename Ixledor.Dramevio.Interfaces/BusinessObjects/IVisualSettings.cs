using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IVisualSettings : ICommonBusinessObject
    {
            VisualControlType ControlType { get; set; }
        int UserId { get; set; }
        Guid ControlId { get; set; }
        string SettingsData { get; set; }
}
}
