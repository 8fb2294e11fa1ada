using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects	
{
	/// <summary>
	/// Time off row for display, adding the ids of the applicant, job and job company so the row
	/// can link to those records.
	/// </summary>
	public class PlacementTimeOffSelectDto : PlacementTimeOffDto, IPlacementTimeOffSelectDto
	{
        /// <summary>
        /// The applicant unique id
        /// </summary>
        public int ApplicantId { get; set; }

        /// <summary>
        /// The unique id of the linked job
        /// </summary>
        public int JobId { get; set; }

        /// <summary>
        /// The unique company id of the linked job
        /// </summary>
        public int CompanyId { get; set; }
    }
}
