/*
 * Maps a table id and an extended association type to a fixed English display label. It checks the
 * table in an if/else chain, then switches on the extended type within that table's branch.
 */
using System;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Helpers
{
	/// <summary>
	/// The attribute only makes the compiler warn at each call site; calls still build and the
	/// labels returned stay the same.
	/// </summary>
	[Obsolete("This is being depreciated and replaced by using text resources in XAML")]
	public class RecordTableAssociationHelper
	{
		/// <summary>
		/// Gives a display name for a table and its extended type, or null for any pair not listed.
		/// </summary>
		public static string GetAssociationName(DramevioTableId associatedTableId, RecordTableAssociationExtendedType associatedExtendedType)
		{
			// Each table branch matches only its own extended types. For example, Company with
			// PlacementContract enters the Company branch, matches no case and drops to the final
			// return.
			if (associatedTableId == DramevioTableId.Placement)
			{
				switch (associatedExtendedType)
				{
					case RecordTableAssociationExtendedType.PlacementContract:
						return "Contract Jobs";
					case RecordTableAssociationExtendedType.PlacementTemporary:
						return "Temporary Jobs";
					case RecordTableAssociationExtendedType.PlacementPermanent:
						return "Permanent Jobs";
				}
			}
			else if (associatedTableId == DramevioTableId.Worker)
			{
				switch (associatedExtendedType)
				{
					// Worker and Placement use the same placement types but show different labels.
					case RecordTableAssociationExtendedType.PlacementContract:
						return "Contract Placements";
					case RecordTableAssociationExtendedType.PlacementTemporary:
						return "Temporary Placements";
					case RecordTableAssociationExtendedType.PlacementPermanent:
						return "Permanent Placements";
				}
			}
			else if (associatedTableId == DramevioTableId.Company)
			{
				// The Company and Contact branches both have an umbrella type, but each uses its
				// own enum member, so the two are never interchangeable.
				switch (associatedExtendedType)
				{
					case RecordTableAssociationExtendedType.Company:
						return "Companies";
					case RecordTableAssociationExtendedType.CompanyUmbrella:
						return "Umbrella Companies";
					case RecordTableAssociationExtendedType.CompanyAgency:
						return "Agency Companies";
					case RecordTableAssociationExtendedType.CompanySupplier:
						return "Supplier Companies";
				}
			}
			else if (associatedTableId == DramevioTableId.Applicant)
			{
				// The labels are literal strings in code, so changing one here changes it for
				// every caller of this method.
				switch (associatedExtendedType)
				{
					case RecordTableAssociationExtendedType.Applicant:
						return "Applicants";
					case RecordTableAssociationExtendedType.ApplicantAgency:
						return "Agency Applicants";
					case RecordTableAssociationExtendedType.ApplicantPreRegistration:
						return "Pre-Reg Applicants";
				}
			}
			else if (associatedTableId == DramevioTableId.Contact)
			{
				switch (associatedExtendedType)
				{
					case RecordTableAssociationExtendedType.Contact:
						return "Contacts";
					case RecordTableAssociationExtendedType.ContactAgency:
						return "Agency Contacts";
					case RecordTableAssociationExtendedType.ContactUmbrella:
						return "Umbrella Contacts";
				}
			}

			// An unknown pair throws nothing, so a caller that shows the label must check for null
			// itself.
			return null;
		}
	}
}
