/*
 * Carries company, contact and department data for an organisation chart as three strings, each
 * null until set. Unlike the other classes here, it does not extend CommonDataTransferObject and
 * only implements its interface.
 */
#region Using statements

using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;

#endregion Using statements


namespace Ixledor.Dramevio.DataTransferObjects
{
	public class CompanyOrganisationChartDataSelectDto : ICompanyOrganisationChartDataSelectDto
	{
		#region Constructors
		public CompanyOrganisationChartDataSelectDto()
		{
		}
		#endregion Constructors

		#region Public Properties

		public string CompanyData {get; set;}

		public string ContactData {get; set;}

		public string DepartmentData {get; set;}

		#endregion Public Properties
	}
}
