/*
 * Extends ApplicantTypeLinkDto with the Name of the linked type and an optional Colour.
 */
#region Using statements

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

#endregion Using statements


namespace Ixledor.Dramevio.DataTransferObjects
{
	public class ApplicantTypeLinkSelectDto : ApplicantTypeLinkDto, IApplicantTypeLinkSelectDto
	{
		#region IApplicantTypeLinkSelectDto Members

		public string Name {get; set;}

		/// <summary>
		/// Colour is a nullable int, so null means no colour is set. How a colour maps to an int is
		/// not defined in this class.
		/// </summary>
		public int? Colour {get; set;}

		#endregion IApplicantTypeLinkSelectDto Members

		#region Constructors
		
		public ApplicantTypeLinkSelectDto()
		{
		}

		#endregion Constructors
	}
}
