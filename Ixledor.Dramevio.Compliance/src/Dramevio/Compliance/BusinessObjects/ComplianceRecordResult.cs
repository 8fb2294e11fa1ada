using System.Collections.Generic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;

namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    /// <summary>
    ///     Runtime object providing contextual information about
    ///     the results of a compliance calculation, with respect to a specific record
    ///     against which this compliance calculation was initiated, and further compliance
    ///     items requests to which this compliance calculation has cascaded.
    /// </summary>
    public class ComplianceRecordResult
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ComplianceRecordResult" /> class.
        /// </summary>
        public ComplianceRecordResult()
        {
            // Created up front so HasOptionalItems and OptionalResult can read Count and enumerate
            // without a null check.
            this.OptionalItemResults = new Dictionary<int, ComplianceResult>();
        }

        private ComplianceResult _mandatoryResult;

        /// <summary>
        ///     Gets or sets the source table id against which this result is to be provided.
        /// </summary>
        public DramevioTableId TableId { get; set; }

        /// <summary>
        ///     Gets or sets the compliance calculation result with respect to mandatory compliance
        ///     items assigned to this record.
        /// </summary>
        public ComplianceResult MandatoryResult
        {
            get { return _mandatoryResult; }
            set
            {
                _mandatoryResult = value;
                // Any assignment marks mandatory items as present, even the enum's default value,
                // and nothing sets the flag back to false.
                this.HasMandatoryItems = true;
            }
        }

        /// <summary>
        ///     Gets a dictionary containing the results of each group calculation against a
        ///     TableId-RecordId combination; inidividual results for each ContractType ID by way of example.
        /// </summary>
        public Dictionary<int, ComplianceResult> OptionalItemResults { get; private set; }

        /// <summary>
        ///     Gets a value indicating whether this record has any optional items assigned.
        /// </summary>
        public bool HasOptionalItems { get { return this.OptionalItemResults.Count > 0; } }

        /// <summary>
        ///     Gets or sets a value indicating whether this record has any mandatory items assigned.
        /// </summary>
        public bool HasMandatoryItems { get; private set; }

        /// <summary>
        ///     Gets the compliance calculation results with respect to optional compliance as a whole
        ///     for this record.
        /// </summary>
        public ComplianceResult OptionalResult
        {
            get
            {
                // Starts at Partial and keeps the highest value across groups, so the best group
                // decides and the result never falls below Partial. With no groups this returns
                // Partial, but OverallResult does not read it then.
                ComplianceResult groupResult = ComplianceResult.Partial;

                foreach (KeyValuePair<int, ComplianceResult> kv in OptionalItemResults)
                {
                    if ((int)kv.Value > (int)groupResult)
                    {
                        groupResult = kv.Value;
                    }
                }

                return groupResult;
            }
        }

        /// <summary>
        ///     Gets the overall result of this compliance calculation for this particular
        ///     record.
        /// </summary>
        public ComplianceResult OverallResult
        {
            get
            {
                if (HasMandatoryItems == false && HasOptionalItems == false)
                {
                    return ComplianceResult.NoComplianceItems;
                }

                if (HasMandatoryItems == true && HasOptionalItems == false)
                {
                    return this.MandatoryResult;
                }

                if (HasOptionalItems == true && HasMandatoryItems == false)
                {
                    return this.OptionalResult;
                }

                // With both kinds present the lower value wins. On a tie OptionalResult is
                // returned, which equals MandatoryResult.
                if (this.MandatoryResult >= this.OptionalResult)
                {
                    return this.OptionalResult;
                }

                return this.MandatoryResult;
            }
        }

        /// <summary>
        ///     Adds a single optional item result to this ComplianceRecordResult object
        /// </summary>
        /// <param name="result">compliance result to add</param>
        /// <param name="groupNumber">compliance item group number, as returned from GetGroupNumber</param>
        public void AddOptionalResult(ComplianceResult result, int groupNumber)
        {
            //  add this result to our collection of optional group results
            if (!OptionalItemResults.ContainsKey(groupNumber))
            {
                // The first result for a group is stored as given.
                OptionalItemResults.Add(groupNumber, result);
                return;
            }

            //  if there already exists a non-compliant or a lesser compliant item,
            //  it supercedes this compliant result
            if (OptionalItemResults[groupNumber] > result)
            {
                // Each group keeps its lowest value. If a group holds 3, adding 1 stores 1, while
                // adding 5 keeps 3.
                OptionalItemResults[groupNumber] = result;
            }
        }
    }
}
