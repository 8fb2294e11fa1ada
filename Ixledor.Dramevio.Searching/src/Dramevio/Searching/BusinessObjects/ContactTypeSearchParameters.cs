/*
 * Holds five contact-type flags for a search and reports through HasValue whether any is set. The
 * contact search parameters use HasValue both to decide whether to serialize this object and as
 * one of their search criteria.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	[DataContract]
    public class ContactTypeSearchParameters : IContactTypeSearchParameters
    {
		/// <summary>
		/// Sets each flag to false explicitly, matching the bool default, so a new instance reports
		/// HasValue as false.
		/// </summary>
		public ContactTypeSearchParameters()
		{
			IsKeyContact = false;
			IsStandardContact = false;
			IsLowLevelContact = false;
			IsHiringManager = false;
			IsInvoiceContact = false;
		}

		[DataMember(Name = "IsKeyContact")]
		public  bool IsKeyContact
		{ get; set; }

		[DataMember(Name = "IsStandardContact")]
		public  bool IsStandardContact
		{ get; set; }

		[DataMember(Name = "IsLowLevelContact")]
		public  bool IsLowLevelContact
		{ get; set; }

		[DataMember(Name = "IsHiringManager")]
		public  bool IsHiringManager
		{ get; set; }

		[DataMember(Name = "IsInvoiceContact")]
		public  bool IsInvoiceContact
		{ get; set; }

		#region IContactTypeSearchParameters

		public bool HasValue
		{
			get
			{
				// For example, only IsHiringManager true gives true, and all five false gives
				// false.
				return IsKeyContact || IsStandardContact || IsLowLevelContact || IsHiringManager || IsInvoiceContact;
			}
			
		}

		#endregion

		#region should serialize methods

		/// <summary>
		/// Each flag is written only when true, so an omitted flag reads back as false.
		/// </summary>
		public bool ShouldSerializeIsStandardContact()
		{
			return IsStandardContact;
		}

		public bool ShouldSerializeIsKeyContact()
		{
			return IsKeyContact;
		}

		public bool ShouldSerializeIsLowLevelContact()
		{
			return IsLowLevelContact;
		}

		public bool ShouldSerializeIsHiringManager()
		{
			return IsHiringManager;
		}

		public bool ShouldSerializeIsInvoiceContact()
		{
			return IsInvoiceContact;
		}

		#endregion

	}

}
