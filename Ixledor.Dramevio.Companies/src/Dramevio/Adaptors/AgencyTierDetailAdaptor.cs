/*
 * Converts agency tier detail records between the select DTO, the business object and the editable
 * DTO. All three overrides copy eight stored fields unchanged: AgencyCompanyId, TierLevel,
 * StartDate, EndDate, CategoryListItemId, JobFunctionListItemId, Description and IsActive. The
 * three name fields come only from the select DTO. A tier sent out through
 * CreateDataTransferObject therefore carries none of JobFunctionName, CategoryName or CompanyName.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

using Ixledor.Dramevio.Interfaces.Companies;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;




namespace Ixledor.Dramevio.Adaptors
{
    public class AgencyTierDetailAdaptor: Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IAgencyTierDetail , IAgencyTierDetailSelectDto, IAgencyTierDetailDto>
    
    {
        

        /// <summary>
        /// Besides the eight stored fields, this copies JobFunctionName, CategoryName and
        /// CompanyName, the display names that only the select DTO carries.
        /// </summary>
        public override IAgencyTierDetail CreateBusinessObject (IAgencyTierDetailSelectDto item)
        { 
            return new AgencyTierDetail 
            { 
                    AgencyCompanyId = item.AgencyCompanyId,
                    TierLevel = item.TierLevel,
                    StartDate = item.StartDate,
                    EndDate = item.EndDate,
                    CategoryListItemId = item.CategoryListItemId,
                    JobFunctionListItemId = item.JobFunctionListItemId,
                    Description = item.Description,
                    IsActive = item.IsActive,
                    JobFunctionName = item.JobFunctionName,
                    CategoryName = item.CategoryName,
                    CompanyName = item.CompanyName
            };       
        }
        
        /// <summary>
        /// The editable DTO has no name fields, so the result leaves JobFunctionName, CategoryName
        /// and CompanyName at their defaults.
        /// </summary>
        public override IAgencyTierDetail CreateBusinessObjectFromDto (IAgencyTierDetailDto item)
        { 
            return new AgencyTierDetail 
            { 
                AgencyCompanyId = item.AgencyCompanyId,
                TierLevel = item.TierLevel,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                CategoryListItemId = item.CategoryListItemId,
                JobFunctionListItemId = item.JobFunctionListItemId,
                Description = item.Description,
                IsActive = item.IsActive
            };       
        }
    
        /// <summary>
        /// Maps the same eight fields back one to one. Any name fields set on the business object
        /// are dropped.
        /// </summary>
        public override IAgencyTierDetailDto CreateDataTransferObject (IAgencyTierDetail item)
        {
            return new AgencyTierDetailDto
            {
                AgencyCompanyId = item.AgencyCompanyId,
                TierLevel = item.TierLevel,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                CategoryListItemId = item.CategoryListItemId,
                JobFunctionListItemId = item.JobFunctionListItemId,
                Description = item.Description,
                IsActive = item.IsActive
            };
        }
    }
    
}
