/*
 * Sets whether a feature, keyed by control id under an optional parent control id, is available,
 * optionally for one user, whether it is agency controlled, and over an optional start and end
 * date.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class FeatureSettingDto : CommonDataTransferObject, IFeatureSettingDto
    {
        #region Public Properties

        public string ControlId { get; set; }
        public string ParentControlId { get; set; }
        public int? UserId { get; set; }
        public bool IsAvailable { get; set; }
        public bool IsAgencyControlled { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        
        #endregion
    }
}
