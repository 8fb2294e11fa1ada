/*
 * Groups company, address, department and contact data for a placement's external company as four
 * string fields, one per area.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementExternalCompanyDataSelectDto : CommonDataTransferObject, IPlacementExternalCompanyDataSelectDto
    {
        public string CompanyData { get; set; }

        public string AddressData { get; set; }

        public string CompanyDepartmentData { get; set; }

        public string ContactData { get; set; }
    }
}
