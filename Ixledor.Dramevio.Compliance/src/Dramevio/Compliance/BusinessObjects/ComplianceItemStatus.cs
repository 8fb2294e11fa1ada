using System;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;

namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    /// <summary>   A compliance item status. </summary>
    public class ComplianceItemStatus
    {
        /// <summary>
        /// Backing field so the setter can prepare GroupItems before the item is stored.
        /// </summary>
        private IComplianceItem _complianceItem;
        /// <summary>   Gets or sets the compliance item. </summary>
        public IComplianceItem ComplianceItem
        {
            get { return this._complianceItem; }
            set
            {
                
                // The value is dereferenced before it is stored, so assigning null throws.
                // CompliantInAll and CompliantInMinimumNumber items get a fresh empty child list,
                // so assigning again drops any children already added. Other types leave
                // GroupItems as it was, which is null on a new status.
                if ((value.ComplianceItemType == ComplianceRequiredOption.CompliantInAll) ||
                    (value.ComplianceItemType == ComplianceRequiredOption.CompliantInMinimumNumber))
                {
                    GroupItems = new List<ComplianceItemStatus>();
                }
                _complianceItem = value;
                
            }
        }
        /// <summary>   Gets or sets a value indicating whether this item is assigned. </summary>
        public bool IsAssigned { get; set; }

        /// <summary>   Gets or sets a value indicating whether this instance will expire. </summary>
        public bool WillExpire { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is expired.
        /// </summary>
        public bool IsExpired { get; set; }

        /// <summary>   Gets or sets a value indicating whether this instance attachment is missing. </summary>
        public bool AttachmentMissing { get; set; }

        /// <summary>   Gets or sets the expiry date. </summary>
        public DateTime? ExpiryDate { get; set; }

        /// <summary>   Gets or sets the status. </summary>
        public ComplianceStatus Status { get; set; }

        /// <summary>   Gets or sets a value indicating whether this instance is unverified. </summary>
        public bool IsUnverified { get; set; }

        /// <summary>   Gets or sets the earliest reference date. </summary>
        public DateTime? EarliestReferenceDate { get; set; }

        /// <summary>   Gets or sets the earliest required reference date. </summary>
        public DateTime? EarliestRequiredReferenceDate { get; set; }

        /// <summary>   Gets the group items. </summary>
        public List<ComplianceItemStatus> GroupItems { get; private set; }
        /// <summary>
        ///    Gets or sets the compliant items count.
        /// </summary>
        public int CompliantItemCount { get; private set; }
        /// <summary>
        ///     If the compliance item is an alert compliance item but it exists then it is not
        ///     compliant with regards to the compliance manager (non-compliant), but it is
        ///     for the applcant manager (in compliance)....
        /// </summary>
        public bool IsIgnored
        {
            get { return _complianceItem?.IsIgnored ?? false; }
        }

        /// <summary>
        /// Gets or sets the compliance user field value ID
        /// </summary>
        public int CustomFieldValueId { get; set; }
        /// <summary>
        /// Determines if the status type value relating to advanced field data types is valid
        /// </summary>
        public bool IsAssignedValueValid { get; set; }
        /// <summary>
        /// Updates the status of the status validation used for the group types 
        /// </summary>
        public void UpdateGroupValidationStatus()
        {
            // True only when GetStatus yields Compliant. Calling it also recalculates Status and
            // CompliantItemCount.
            IsAssignedValueValid = GetStatus() == ComplianceStatus.Compliant ? true : false;
        }
        


        /// <summary>   Gets the status. </summary>
        ///
        /// <returns>   The status. </returns>
        public ComplianceStatus GetStatus()
        {
            if ((this.ComplianceItem.ComplianceItemType == ComplianceRequiredOption.CompliantInMinimumNumber) ||
                (this.ComplianceItem.ComplianceItemType == ComplianceRequiredOption.CompliantInAll))
            {
                // Reset before recounting so repeated calls do not accumulate. Each child's
                // GetStatus runs first, so nested groups are recomputed from the bottom up.
                this.CompliantItemCount = 0;

                foreach (ComplianceItemStatus childComplianceItemStatus in this.GroupItems)
                {
                    if (childComplianceItemStatus.GetStatus() == ComplianceStatus.Compliant)
                    {
                        CompliantItemCount++;
                    }
                }

                switch (this.ComplianceItem.GroupCondition)
                {
                    case ComplianceItemGroupOption.All:
                        // An empty group satisfies All, because 0 equals a Count of 0.
                        this.Status = CompliantItemCount == this.GroupItems.Count
                                          ? ComplianceStatus.Compliant
                                          : ComplianceStatus.NonCompliant;
                        break;
                    case ComplianceItemGroupOption.Minimum:
                        // Example: 3 compliant children with a minimum of 2 gives Compliant, and
                        // with a minimum of 4 gives NonCompliant. A null minimum makes the
                        // comparison false.
                        this.Status = CompliantItemCount >= this.ComplianceItem.MinimumNumberOfItems
                                          ? ComplianceStatus.Compliant
                                          : ComplianceStatus.NonCompliant;
                        break;
                }
            }
            // For non-group items, and for group conditions other than All or Minimum, this
            // returns whatever Status was last assigned.
            return this.Status;
        }
    }
}
