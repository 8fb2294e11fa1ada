using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects
{
    public interface IFeatureSettingDto : ICommonDataTransferObject
    {
            string ControlId { get; set; }
        string ParentControlId { get; set; }
        int? UserId { get; set; }
        bool IsAvailable { get; set; }
        bool IsAgencyControlled { get; set; }
        /// <summary>
        /// A null start or end leaves that side of the window open.
        /// </summary>
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
}
}
