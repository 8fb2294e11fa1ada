/*
 * Holds the filter settings for the reference report and keeps related fields consistent: choosing
 * a status other than Received disables and clears the received-date range, and setting
 * IsRequested clears the requested-date range while that range is disabled. Each setter raises its
 * change notification after its own side effects. The object round-trips through JSON with GetJson
 * and UpdateParameters, and CopyDateParameters passes its four date fields on to another parameter
 * object before the base copies its own.
 */
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Report.References.Enums;
using System;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Report.References.Interfaces.BusinessLogic;

namespace Ixledor.Dramevio.Report.References.BusinessLogic
{
    [DataContract]
    public class ReferenceReportParameters : BaseReportSelectParameters, IReferenceReportParameters
    {
        private bool _isRequested;
        private DateTime? _requestedFromDate;
        private DateTime? _requestedToDate;
        private ReferenceReportStatusOption _referenceStatus;
        private DateTime? _receivedFromDate;
        private DateTime? _receivedToDate;
        private bool _isReceivedDateEnabled;

        /// <summary>
        /// Every instance is given the same fixed Guid.
        /// </summary>
        public ReferenceReportParameters()
        {
            SetGuid(new Guid("00D8C461-D8D8-408D-98FA-2EA4AF5F3C83"));
        }

        [DataMember(Name = "IsRequested")]
        public bool IsRequested
        {
            get
            {
                return _isRequested;
            }
            set
            {
                _isRequested = value;
                // The check reads the received-date flag, not the new value, so requested dates
                // are cleared on any assignment while the received range is disabled; for example,
                // with status Outstanding, setting IsRequested to true still nulls both requested
                // dates.
                if (!_isReceivedDateEnabled)
                {
                    RequestedToDate = null;
                    RequestedFromDate = null;
                }
                OnPropertyChanged("IsRequested");
            }
        }

        [DataMember(Name = "RequestedFromDate")]
        public DateTime? RequestedFromDate
        {
            get
            {
                return _requestedFromDate;
            }
            set
            {
                _requestedFromDate = value;
                OnPropertyChanged("RequestedFromDate");
            }
        }

        [DataMember(Name = "RequestedToDate")]
        public DateTime? RequestedToDate
        {
            get
            {
                return _requestedToDate;
            }
            set
            {
                _requestedToDate = value;
                OnPropertyChanged("RequestedToDate");
            }
        }

        [DataMember(Name = "SelectedReferenceStatusOption")]
        public ReferenceReportStatusOption SelectedReferenceStatusOption
        {
            get
            {
                return _referenceStatus;
            }
            set
            {
                _referenceStatus = value;
                // Only Received (3) enables the received range; Outstanding,
                // ReceivedOrNotObtainable and NotObtainable disable it and null both received
                // dates before the status change is announced.
                IsReceivedDateEnabled = value == ReferenceReportStatusOption.Received;
                if (!IsReceivedDateEnabled)
                {
                    ReceivedFromDate = null; ;
                    ReceivedToDate = null;
                }

                OnPropertyChanged("SelectedReferenceStatusOption");
            }
        }
        /// <summary>
        /// Not a DataMember, so it is not part of the data contract; its value is normally set by
        /// the status setter.
        /// </summary>
        public bool IsReceivedDateEnabled
        {
            get { return _isReceivedDateEnabled; }
            set 
            {
             _isReceivedDateEnabled = value;
             OnPropertyChanged("IsReceivedDateEnabled");
            }
        }
        [DataMember(Name = "ReceivedFromDate")]
        public DateTime? ReceivedFromDate
        {
            get
            {
                return _receivedFromDate;
            }
            set
            {
                _receivedFromDate = value;
                OnPropertyChanged("ReceivedFromDate");
            }
        }

        [DataMember(Name = "ReceivedToDate")]
        public DateTime? ReceivedToDate
        {
            get
            {
                return _receivedToDate;
            }
            set
            {
                _receivedToDate = value;
                OnPropertyChanged("ReceivedToDate");
            }
        }

        /// <summary>
        /// IsRequested is only reported as serialisable when it is true.
        /// </summary>
        public bool ShouldSerializeIsRequested()
        {
            return IsRequested;
        }

        /// <summary>
        /// The four date ShouldSerialize methods all return the inverse of the inherited
        /// SuppressDateSave flag.
        /// </summary>
        public bool ShouldSerializeRequestedFromDate()
        {
            return !SuppressDateSave;
        }

        public bool ShouldSerializeRequestedToDate()
        {
            return !SuppressDateSave;
        }

        /// <summary>
        /// Returns true unconditionally, so this method never suppresses the status.
        /// </summary>
        public bool ShouldSerializeReferenceStatus()
        {
            return true;
        }

        public bool ShouldSerializeReceivedFromDate()
        {
            return !SuppressDateSave;
        }

        public bool ShouldSerializeReceivedToDate()
        {
            return !SuppressDateSave;
        }

        protected override string GetJson()
        {
            return JsonConvertHelper.Serialise(this);
        }

        protected override void UpdateParameters(string jsonString, bool keepDates)
        {
            // Deserialises into a fresh instance and lets CloneParams copy its values into this
            // one, passing keepDates through.
            CloneParams(JsonConvertHelper.Deserialise<ReferenceReportParameters>(jsonString), keepDates);
        }

        protected override void DoInitialize()
        {
            base.DoInitialize();
            // The status is set before IsRequested so that the received range is already disabled,
            // which makes the IsRequested setter clear the requested dates too; the explicit
            // assignments that follow leave the same state.
            SelectedReferenceStatusOption = ReferenceReportStatusOption.Outstanding;
            IsReceivedDateEnabled = false;
            ReceivedFromDate = null;
            ReceivedToDate = null;
            IsRequested = false;
            RequestedFromDate = null;
            RequestedToDate = null;
        }

        protected override void CopyDateParameters(BaseSelectParameters newItem)
        {
            // For any other type only the base dates are copied.
            if (newItem is IReferenceReportParameters)
            {
                IReferenceReportParameters newReferenceReportParms = (IReferenceReportParameters)newItem;
                newReferenceReportParms.ReceivedFromDate = ReceivedFromDate;
                newReferenceReportParms.ReceivedToDate = ReceivedToDate;
                newReferenceReportParms.RequestedFromDate = RequestedFromDate;
                newReferenceReportParms.RequestedToDate = RequestedToDate;
            }
            base.CopyDateParameters(newItem);
        }
    }
}
