/*
 * Carries the values used to match possible duplicate applicants and converts them as they are
 * assigned. Postcode and national insurance number go through StringHelper.RemoveAllSpaces, both
 * emails go through CommunicationHelper.ReverseEmailAddress, and all three telephone numbers go
 * through CommunicationHelper.CompressTelephone. First and last name are stored unchanged.
 */
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class ApplicantDuplicateCriteria : IApplicantDuplicateCriteria
	{
		/// <summary>
		/// The backing fields hold only converted values, so a getter never returns the raw input.
		/// </summary>
		string _homeEmail;
		string _workEmail;
		string _homeTelephoneNumber;
		string _workTelephoneNumber;
		string _mobileTelephoneNumber;
		string _postCode;
		string _nationalInsuranceNumber;

		public string FirstName { get; set; }
		public string LastName { get; set; }

		public string PostCode
		{
			get { return _postCode; }
			set { _postCode = StringHelper.RemoveAllSpaces(value); }
		}

		public string HomeEmail
		{
			get { return _homeEmail; }
			// Assigning a getter's value back to its own setter, such as HomeEmail = HomeEmail,
			// converts the already-converted value a second time.
			set { _homeEmail = CommunicationHelper.ReverseEmailAddress(value); }
		}

		public string WorkEmail
		{
			get { return _workEmail; }
			set { _workEmail = CommunicationHelper.ReverseEmailAddress(value); }
		}

		public string HomeTelephone
		{
			get { return _homeTelephoneNumber; }
			// All three telephone setters pass true as the second argument, so the stored forms
			// are built the same way and can be compared with each other.
			set { _homeTelephoneNumber = CommunicationHelper.CompressTelephone(value, true); }
		}

		public string WorkTelephone
		{
			get { return _workTelephoneNumber; }
			set { _workTelephoneNumber = CommunicationHelper.CompressTelephone(value, true); }
		}

		public string MobileTelephone
		{
			get { return _mobileTelephoneNumber; }
			set { _mobileTelephoneNumber = CommunicationHelper.CompressTelephone(value, true); }
		}

		public string NationalInsuranceNumber
		{
			get { return _nationalInsuranceNumber; }
			set { _nationalInsuranceNumber = StringHelper.RemoveAllSpaces(value); }
		}
	}
}
