namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

    /// <summary>
    /// Data class for Job Template Data
    /// </summary>
    [DataContract]
    public class JobTemplateData : IJobTemplateData
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="JobTemplateData" /> class
        /// </summary>
        public JobTemplateData()
        {
        }

        #endregion // Constructors

        #region IJobTemplateData

        /// <summary>
        /// Gets or sets the job description associated with the job template.
        /// </summary>
        [DataMember(Name = "JobDescription")]
        public string JobDescription { get; set; }

        /// <summary>
        /// Gets or sets the list of keywords associated with the job template.
        /// </summary>
        [DataMember(Name = "Keywords")]
        public List<IKeywordRecordLink> Keywords { get; set; }

        /// <summary>
        /// Gets or sets the list of custom fields associated with the job template.
        /// </summary>
        [DataMember(Name = "CustomFieldValues")]
        public List<IUserFieldValue> CustomFieldValues { get; set; }

        /// <summary>
        /// Gets or sets the list of contractor rates associated with the job template.
        /// </summary>
        [DataMember(Name = "BookingRates")]
        public List<IBookingRate> BookingRates { get; set; }

        /// <summary>
        /// Gets or sets the list of weekly rate shifts associated with the job template.
        /// </summary>
        [DataMember(Name = "WorkShifts")]
        public List<IWorkShift> WorkShifts { get; set; }

        /// <summary>
        /// Gets or sets the list of placement fee rebate stages associated with the job template.
        /// </summary>
        [DataMember(Name = "RebateStages")]
        public List<IRebateStage> RebateStages { get; set; }

        #endregion // IJobTemplateData
    }
}
