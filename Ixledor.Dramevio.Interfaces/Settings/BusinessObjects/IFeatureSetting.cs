using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.BusinessObjects
{
    public interface IFeatureSetting : ICommonBusinessObject
    {
            /// <summary>
        /// Control Id of the setting
        /// </summary>
        Guid ControlId { get; set; }
        /// <summary>
        /// Control Id of the setting parent
        /// </summary>
        Guid ParentControlId { get; set; }
        /// <summary>
        /// If not null, this setting should be linked to a user setting setting
        /// </summary>
        int? UserId { get; set; }
        /// <summary>
        /// Indicates if this setting is available for the current user (incl include control id hierarchy and user settings)
        /// </summary>
        bool IsAvailable { get; set; }
        /// <summary>
        /// Indicates if this setting is controlled by the admin and not by an individual user
        /// </summary>
        bool IsAgencyControlled { get; set; }
        /// <summary>
        /// Identifies the date the setting is available from
        /// </summary>
        DateTime? StartDate { get; set; }
        /// <summary>
        /// Identifies the date the setting is available until
        /// </summary>
        DateTime? EndDate { get; set; }
}
}
