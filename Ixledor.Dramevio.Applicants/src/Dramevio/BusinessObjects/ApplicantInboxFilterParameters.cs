/*
 * Holds the applicant inbox filter: an optional date range plus two flags, stored behind
 * properties that notify on change. GetJson serialises the whole object. UpdateParameters
 * deserialises a string into a fresh instance and copies it over this one with CloneParams. The
 * ShouldSerialize methods follow the Json.NET conditional-serialisation naming pattern, so the
 * dates are withheld and each flag is written only when true.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class ApplicantInboxFilterParameters : BaseSelectParameters, IApplicantInboxFilterParameters
    {
        #region Member Variables

        private DateTime? _fromDate;

        private DateTime? _toDate;

        private bool _isJustMine;

        private bool _includeProcessed;

        #endregion

        #region Constructors

        public ApplicantInboxFilterParameters()
            : base(true, false)
        {
            SetGuid(new Guid("92A001BB-30B3-4F93-B149-7B3DB6BEDC43"));
            InitializeParameters();
        }

        #endregion Constructors

        #region Properties

        [DataMember(Name = "FromDate")]
        public DateTime? FromDate
        {
            get { return _fromDate; }
            set
            {
                // Nullable comparison treats null as equal to null, so assigning null to an
                // already-null date returns here without notifying; a date that differs even by
                // one tick does notify.
                if (_fromDate == value)
                {
                    return;
                }

                _fromDate = value;
                OnPropertyChanged("FromDate");
            }
        }

        [DataMember(Name = "ToDate")]
        public DateTime? ToDate
        {
            get { return _toDate; }
            set
            {
                if (_toDate == value)
                {
                    return;
                }

                _toDate = value;
                OnPropertyChanged("ToDate");
            }
        }

        [DataMember(Name = "IsJustMine")]
        public bool IsJustMine
        {
            get { return _isJustMine; }
            set
            {
                if (_isJustMine == value)
                {
                    return;
                }

                _isJustMine = value;
                OnPropertyChanged("IsJustMine");
            }
        }

        [DataMember(Name = "IncludeProcessed")]
        public bool IncludeProcessed
        {
            get { return _includeProcessed; }
            set
            {
                if (_includeProcessed == value)
                {
                    return;
                }

                _includeProcessed = value;
                OnPropertyChanged("IncludeProcessed");
            }
        }

        #endregion


        public bool ShouldSerializeFromDate()
        {
            // No longer used
            return false;
        }

        public bool ShouldSerializeToDate()
        {
            // No longer used
            return false;
        }

        /// <summary>
        /// A false flag is left out of the JSON; a freshly deserialised instance's field already
        /// defaults to false, so reading that JSON back still gives false.
        /// </summary>
        public bool ShouldSerializeIsJustMine()
        {
            return IsJustMine;
        }

        public bool ShouldSerializeIncludeProcessed()
        {
            return IncludeProcessed;
        }

        protected override string GetJson()
        {
            return JsonConvertHelper.Serialise(this);
        }

        /// <summary>
        /// Deserialising into a separate instance leaves this object unchanged until CloneParams
        /// copies the values across; keepDates is passed through untouched.
        /// </summary>
        protected override void UpdateParameters(string jsonString, bool keepDates)
        {
            var p = JsonConvertHelper.Deserialise<ApplicantInboxFilterParameters>(jsonString);
            CloneParams(p, keepDates);
        }

        /// <summary>
        /// The base reset runs first, and each assignment goes through its setter, so only values
        /// that actually change raise notifications.
        /// </summary>
        protected override void DoInitialize()
        {
            base.DoInitialize();

            FromDate = null;
            ToDate = null;
            IsJustMine = false;
            IncludeProcessed = false;
        }
    }
}
