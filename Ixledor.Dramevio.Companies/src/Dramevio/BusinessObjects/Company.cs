/*
 * Holds one company record as settable fields, flags, display values and activity counters, with
 * read-only properties that are worked out again on each read. The record name comes from the
 * company name, and the display name joins the name with the known-as text. The PlacementFees list
 * feeds all the fee properties. The fee type, flat-fee text, flat value and fixed value read only
 * its first entry. The minimum and maximum scale look at every entry of the Scale type. Nothing in
 * this class fills that list, so these properties reflect whatever list was last assigned.
 */
namespace Ixledor.Dramevio.BusinessObjects {
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Lib.Compliance;
    using System;
    using System.Collections.Generic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Companies;
    using Ixledor.Dramevio.Lib.Jobs;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Helpers;
    using Interfaces.BusinessObjects;
    using Ixledor.Common.Lib.Helpers;
    using DataTransferObjects;
    using Ixledor.Common.Lib.Attributes;

    public class Company : BaseMainRecord, ICompany {

        public string Name { get; set; }

        public int? ParentCompanyId { get; set; }
        
        public string GeneralNotes { get; set; }

        public bool IsAgency { get; set; }

        public bool NoCompanyMarketing { get; set; }

        public bool IsUmbrella { get; set; }

        public bool IsSupplier { get; set; }

        public bool IsCustomer { get; set; }

        public string RegistrationNumber { get; set; }

        public bool IsVatRegistered { get; set; }

        public string VatRegistrationNumber { get; set; }

        public bool IsExclusive { get; set; }

        public string CultureNotes { get; set; }

        public CompliantLevel? CreditCheckCompliantLevel { get; set; }

        public CompanyPoNumberOption PoNumberOption { get; set; }

        /// <summary>
        /// True only for the Required option; every other PoNumberOption value gives false.
        /// </summary>
        public bool IsPurchaseOrderNumberRequired {
            get {
                return PoNumberOption == CompanyPoNumberOption.Required;
            }
        }        

        public bool IsCis { get; set; }

        public string UniqueTaxReference { get; set; }

        public bool IsCompetitor { get; set; }

        public int? ReferenceMonths { get; set; }

        public int? ReferenceNumber { get; set; }

        public string KnownAs { get; set; }

        public bool CountsLoaded { get; set; }

        public int? CompanySizeListItemId { get; set; }

        public string CompanySizeName { get; set; }

        public int? CompanySizeColour { get; set; }

        public WorkType DefaultJobWorkType { get; set; }

        public BusinessType BusinessType { get; set; }

        public BusinessSector BusinessSector { get; set; }

        public int? IndustryListItemId { get; set; }
        
        public int? BusinessTypeListItemId { get; set; }

        public int? MaximumNumberOfCvsToSend { get; set; }

        public int? CurrencyId { get; set; }

        public string CurrencyName { get; set; }

        public string CurrencyDisplaySymbol {get;set;}

        public bool IsTermsOfBusinessSent { get; set; }

        public bool IsCreditChecked { get; set; }

        public string ParentCompanyName { get; set; }

        public int? ParentAccessUserGroupId { get; set; }

        public string LinkedInUrl { get; set; }

        public int ContactCount { get; set; }

        public int JobCount { get; set; }

        public int LiveJobCount { get; set; }

        public int PlacementCount { get; set; }

        public int LivePlacementCount { get; set; }

        public string TermsStatusName { get; set; }

        public int? TermsStatusColour { get; set; }

        public int AppliedCount { get; set; }

        public int ShortlistCount { get; set; }

        public int CvSubmissionCount { get; set; }

        public int MarketedCvSubmissionCount { get; set; }

        public int PrePlacementCount { get; set; }

        public int JobOfferCount { get; set; }

        public int InterviewCount { get; set; }

        public int ChildCount { get; set; }

        public override string RecordName {
            get {
                return Name;
            }
        }

        /// <summary>
        /// Uses the inherited TypeName rather than any company field, so every company gets the
        /// same description text.
        /// </summary>
        public override string RecordDescription {
            get {
                return TypeName;
            }
        }

        /// <summary>
        /// Passes the company name as the only name part, with an empty string as the second part.
        /// </summary>
        public string Initials {
            get {
                return PersonNameHelper.Initials(Name, string.Empty);
            }
        }

        public string IndustryName { get; set; }

        public string BusinessTypeName { get; set; }

        public DateTime? LastMarketedDateTime { get; set; }

        public DateTime? LastContactedDateTime { get; set; }

        public List<int> JobFunctionIdList { get; set; }

        public bool HasDepartments { get; set; }

        public bool IsKeyAccount { get; set; }

        public List<IApplicantTypeLink> RecruitsForItems { get; set; }
        /// <summary>
        /// When the list is null, the null-conditional Count yields null, and null &gt; 0 is false;
        /// so both a null list and an empty list give false.
        /// </summary>
        public bool HasRecruitsForItems {
            get { return RecruitsForItems?.Count > 0; }
        }

        public decimal? TermsPercentage { get; set; }

        /// <summary>
        /// True when at least one of the five type flags is set; a company with none of them set
        /// counts as having no type.
        /// </summary>
        public bool IsTypeSelected {
            get { return IsCustomer || IsCompetitor || IsAgency || IsSupplier || IsUmbrella; }
        }

        /// <summary>
        /// Depends only on TermsStatus having a value; the terms dates, notes and percentage play
        /// no part.
        /// </summary>
        public bool HasTerms {
            get { return TermsStatus.HasValue; }
        }

        public BusinessTermsStatus? TermsStatus { get; set; }

        public DateTime? TermsProposedDateTime { get; set; }

        public DateTime? TermsAgreedDateTime { get; set; }

        public string TermsNotes { get; set; }      
        public int TermsCurrencyId { get; set; }

        public List<IPlacementFee> PlacementFees { get; set; }
        /// <summary>
        /// Taken from the first fee alone, even if later entries have other types; null when the
        /// list is null or empty. FlatFeeValue and FixedFeeValue rely on this null to avoid
        /// indexing an empty list.
        /// </summary>
        public PlacementFeeType? PlacementFeeType
        {
            get {
                return PlacementFees != null && PlacementFees.Count > 0 ? PlacementFees[0].FeeType : null;
            }
        }
        /// <summary>
        /// Returns the smallest Value among Scale entries; for example, scale values 15, 10 and 20
        /// give 10. A null list gives 0, but a list with no Scale entries gives -1, because the
        /// sentinel is returned unchanged.
        /// </summary>
        public decimal MinimumFeeScale {
            get {
                if(PlacementFees == null)
                {
                    return decimal.Zero;
                }
                // -1 marks that no Scale entry has been seen yet, so the first Scale value is
                // always taken, whatever its size.
                decimal minimumFeeScale = decimal.MinusOne;

                foreach(var fs in PlacementFees) {
                    if (fs.FeeType == Lib.Common.PlacementFeeType.Scale) {
                        if (minimumFeeScale == decimal.MinusOne || minimumFeeScale > fs.Value) {
                            minimumFeeScale = fs.Value;
                        }
                    }                        
                }

                return minimumFeeScale;
            }
        }
        /// <summary>
        /// Starts from zero, so a null list, a list with no Scale entries, or Scale values all at
        /// or below zero give 0. Scale values 15, 10 and 20 give 20.
        /// </summary>
        public decimal MaximumFeeScale {
            get {
                if(PlacementFees == null)
                {
                    return decimal.Zero;
                }

                decimal maximumFeeScale = decimal.Zero;
                foreach(var fs in PlacementFees) {
                    if (fs.FeeType == Lib.Common.PlacementFeeType.Scale && fs.Value > maximumFeeScale) {
                        maximumFeeScale = fs.Value;
                    }
                }

                return maximumFeeScale;
            }
        }

        /// <summary>
        /// Formats the first fee's value to two places whatever its fee type; gives null for a null
        /// or empty list.
        /// </summary>
        public string FlatFeeText {
            get {
                return PlacementFees != null && PlacementFees.Count > 0 ? PlacementFees[0].Value.GetNumericStringFormatted(2) : null;
            }
        }

        /// <summary>
        /// When there are no fees, PlacementFeeType is null and the comparison is false, so
        /// PlacementFees[0] is only read when a first entry exists and is a flat fee.
        /// </summary>
        public decimal? FlatFeeValue {
            get {
                return PlacementFeeType == Lib.Common.PlacementFeeType.FlatFee ? PlacementFees[0].Value : null;
            }
        }

        /// <summary>
        /// Same guard as FlatFeeValue, but matching the FixedFee type of the first entry.
        /// </summary>
        public decimal? FixedFeeValue {
            get {
                return PlacementFeeType == Lib.Common.PlacementFeeType.FixedFee ? PlacementFees[0].Value : null;
            }
        }

        public string ShortComment { get; set; }

        public ShortCommentType ShortCommentType { get; set; }

        public MarketingOption CvMarketingOption { get; set; }
        public MarketingOption SmsMarketingOption { get; set; }
        public MarketingOption EmailMarketingOption { get; set; }
        public MarketingOption LetterMarketingOption { get; set; }

        /// <summary>
        /// With Name "Acme" and KnownAs "AC" this gives "Acme (AC)"; with an empty KnownAs it gives
        /// "Acme". When Name is null or empty it returns KnownAs as is, which may itself be null or
        /// empty.
        /// </summary>
        public string NameWithKnownAs {
            get {
                if(!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(KnownAs)) {
                    return $"{Name} ({KnownAs})";
                } else if(!string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(KnownAs)) {
                    return Name;
                }

                return KnownAs;
            }
        }
        public int TotalRows { get; set; }

    }
}
