/*
 * Contract for an inbox applicant's source: six optional settable values, a read-only AnyData
 * summary, and one ShouldSerialize method per value. Code holding only the interface can test
 * presence field by field, the same way the implementation's JSON output does.
 */
using System;
using Newtonsoft.Json;

namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects
{
    public interface IApplicantInboxSource
    {
        #region Properties

        int? MediaId { get; set; }

        string MediaName { get; set; }

        int? MediaChannelId { get; set; }

        string MediaChannelName { get; set; }

        DateTime? ObtainedDate { get; set; }

        string Notes { get; set; }

        bool AnyData { get; }

        #endregion

        #region ShouldSerialize Methods

        bool ShouldSerializeMediaId();

        bool ShouldSerializeMediaName();

        bool ShouldSerializeMediaChannelId();

        bool ShouldSerializeMediaChannelName();

        bool ShouldSerializeObtainedDate();

        bool ShouldSerializeNotes();

        #endregion ShouldSerialize Methods
    }
}
