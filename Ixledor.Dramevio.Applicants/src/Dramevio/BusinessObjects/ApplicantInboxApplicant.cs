/*
 * Defines the JSON shape of an applicant submitted to the inbox, with camelCase names set through
 * JsonProperty. Json.NET calls each public ShouldSerializeX method to decide whether to write
 * member X, so null, blank or empty members are left out of the output. The explicit interface
 * properties expose Cv and Source through their interfaces while storing the concrete types that
 * Json.NET can create when reading. AnyData reports whether any meaningful content is present.
 */
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class ApplicantInboxApplicant : IApplicantInboxApplicant
	{
		#region Properties

		/// <summary>
		/// Every member here uses Required.Default, so an object with any of these fields absent
		/// still deserializes.
		/// </summary>
		[JsonProperty(PropertyName = "applicantId", Required = Required.Default)]
		public int? ApplicantId { get; set; }

		[JsonProperty(PropertyName = "title", Required = Required.Default)]
		public string Title { get; set; }

		[JsonProperty(PropertyName = "firstName", Required = Required.Default)]
		public string FirstName { get; set; }

		[JsonProperty(PropertyName = "middleName", Required = Required.Default)]
		public string MiddleName { get; set; }

		[JsonProperty(PropertyName = "lastName", Required = Required.Default)]
		public string LastName { get; set; }

		[JsonProperty(PropertyName = "cv", Required = Required.Default)]
		public ApplicantInboxCv Cv { get; set; }

		[JsonProperty(PropertyName = "phoneNumber", Required = Required.Default)]
		public string PhoneNumber { get; set; }

		[JsonProperty(PropertyName = "emailAddress", Required = Required.Default)]
		public string EmailAddress { get; set; }

		[JsonProperty(PropertyName = "webAddress", Required = Required.Default)]
		public string WebAddress { get; set; }

		[JsonProperty(PropertyName = "source", Required = Required.Default)]
		public ApplicantInboxSource Source { get; set; }

		[JsonProperty(PropertyName = "applyToJobIds", Required = Required.Default)]
		public IList<int> ApplyToJobIds { get; set; }

		[JsonProperty(PropertyName = "notifyUserIds", Required = Required.Default)]
		public IList<int> NotifyUserIds { get; set; }

		#endregion Properties

		#region Interface properties

		IApplicantInboxCv IApplicantInboxApplicant.Cv
		{
			get { return Cv; }
			// The setter casts, so assigning an IApplicantInboxCv of another class throws
			// InvalidCastException, while null is stored as null.
			set { Cv = (ApplicantInboxCv)value; }
		}

		IApplicantInboxSource IApplicantInboxApplicant.Source
		{
			get { return Source; }
			// Uses the same cast rule as Cv: only an ApplicantInboxSource or null can be assigned
			// through the interface.
			set { Source = (ApplicantInboxSource)value; }
		}

		#endregion Interface properties

		#region Getter only

		[JsonIgnore]
		public bool AnyData
		{
			get
			{
				// ApplicantId and ApplyToJobIds are not checked. An object holding only
				// ApplicantId 5 and job ids [1, 2] reports no data. Strings are tested with
				// IsNullOrEmpty, so a title of " " counts as data.
				return
					!string.IsNullOrEmpty(Title) ||
					!string.IsNullOrEmpty(FirstName) ||
					!string.IsNullOrEmpty(MiddleName) ||
					!string.IsNullOrEmpty(LastName) ||
					!string.IsNullOrEmpty(PhoneNumber) ||
					!string.IsNullOrEmpty(EmailAddress) ||
					!string.IsNullOrEmpty(WebAddress) ||
					(Cv != null && Cv.AnyData) ||
					(Source != null && Source.AnyData) ||
					(NotifyUserIds != null && NotifyUserIds.Any());
			}
		}

		public string FullName
		{
			get
			{
				// FullName has a public getter and no JsonIgnore, so Json.NET also writes it, as
				// "FullName". It is skipped when reading because it has no setter.
				return PersonNameHelper.FullName(Title, FirstName, MiddleName, LastName);
			}
		}

		#endregion Getter only

		#region Should serialize property methods

		public bool ShouldSerializeApplicantId()
		{
			return ApplicantId != null;
		}

		public bool ShouldSerializeTitle()
		{
			// The string checks use IsNullOrWhiteSpace, which is stricter than AnyData. A
			// whitespace-only value can make AnyData true and still be left out of the JSON.
			return !string.IsNullOrWhiteSpace(Title);
		}

		public bool ShouldSerializeFirstName()
		{
			return !string.IsNullOrWhiteSpace(FirstName);
		}

		public bool ShouldSerializeMiddleName()
		{
			return !string.IsNullOrWhiteSpace(MiddleName);
		}

		public bool ShouldSerializeLastName()
		{
			return !string.IsNullOrWhiteSpace(LastName);
		}

		public bool ShouldSerializeCv()
		{
			return Cv != null;
		}

		public bool ShouldSerializePhoneNumber()
		{
			return !string.IsNullOrWhiteSpace(PhoneNumber);
		}

		public bool ShouldSerializeEmailAddress()
		{
			return !string.IsNullOrWhiteSpace(EmailAddress);
		}

		public bool ShouldSerializeWebAddress()
		{
			return !string.IsNullOrWhiteSpace(WebAddress);
		}

		public bool ShouldSerializeSource()
		{
			return Source != null;
		}

		public bool ShouldSerializeApplyToJobIds()
		{
			// An empty list is omitted just as null is, so "applyToJobIds" appears only when it
			// holds at least one id.
			return ApplyToJobIds != null && ApplyToJobIds.Any();
		}

		public bool ShouldSerializeNotifyUserIds()
		{
			return NotifyUserIds != null && NotifyUserIds.Any();
		}

		#endregion Should serialize property methods
	}
}
