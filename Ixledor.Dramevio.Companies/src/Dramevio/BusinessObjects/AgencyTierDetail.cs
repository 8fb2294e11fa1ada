/*
 * Describes one tier entry for an agency company. It can be narrowed by an optional start and end
 * date, a category and a job function, and carries text names next to those ids. New instances
 * start out active.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class AgencyTierDetail : CommonBusinessObject, IAgencyTierDetail
    {
        #region IAgencyTierDetail Methods

        public int AgencyCompanyId { get; set; }        
        /// <summary>
        /// A byte, so tier levels run from 0 to 255.
        /// </summary>
        public byte TierLevel { get; set; }
        /// <summary>
        /// StartDate and EndDate are both nullable, so either end of the range can be left open.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? CategoryListItemId { get; set; }
        public int? JobFunctionListItemId { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public string JobFunctionName { get; set; }        
        public string CategoryName { get; set; }
        public string CompanyName { get; set; }

        #endregion

        #region Constructors
        public AgencyTierDetail()
            : base()
        {
            // Set here so a newly built tier counts as active until IsActive is cleared.
            IsActive = true;
        }
        #endregion
    }
}
