using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// A person put forward for a job ahead of the placement; the fields its adaptor maps, the
    /// display names and picture coming from the select row only.
    /// </summary>
    public class PrePlacement : CommonBusinessObject, IPrePlacement
    {
        public int JobId { get; set; }
        public int? PlacementId { get; set; }
        public int PersonId { get; set; }
        public string JobTitle { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public BusinessType? EmploymentType { get; set; }
        public int StatusListItemId { get; set; }
        public decimal Liklihood { get; set; }
        public string Notes { get; set; }

        public string PersonTitle { get; set; }
        public string PersonFirstName { get; set; }
        public string PersonMiddleName { get; set; }
        public string PersonLastName { get; set; }
        public string StatusName { get; set; }
        public string CompanyName { get; set; }
        public string ContactTitle { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactMiddleName { get; set; }
        public string ContactLastName { get; set; }
        public bool IsActive { get; set; }
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
    }
}
